/*
 * Leftward state of a PowerUp, driving the owner's horizontal velocity to -4 on each Update and
 * drawing the sprite chosen by isFireFlower. Turning right replaces the owner's state with a
 * RightMovingPowerUp carrying the same flag, so the item keeps its look.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace MarioSprint0
{
    class LeftMovingPowerUp : IPowerUpState
    {
        private IAnimatedSprite sprite;
        private PowerUp powerUp;
        /// <summary>
        /// Passed on to the next state on a turn so the sprite choice survives the swap.
        /// </summary>
        private bool isFireFlower;

        public LeftMovingPowerUp(PowerUp powerUp, bool isFireFlower)
        {
            this.isFireFlower = isFireFlower;
            this.powerUp = powerUp;
            sprite = ItemFactory.MakePowerUp(this.isFireFlower);
        }

        public void Draw(Vector2 position)
        {
            sprite.Draw(position, Color.White);
        }

        /// <summary>
        /// The owner reads this value in its next Update to move, so the turn shows one tick after
        /// the swap.
        /// </summary>
        public void Update()
        {
            powerUp.horizontalVelocity= -4;
            sprite.Update();
        }

        public void TurnRight()
        {
            powerUp.state = new RightMovingPowerUp(powerUp, isFireFlower);
        }

        /// <summary>
        /// Already moving left; a left turn leaves the state as is.
        /// </summary>
        public void TurnLeft()
        {

        }

        int IPowerUpState.Height
        {
            get { return sprite.Height; }
        }

        int IPowerUpState.Width
        {
            get { return sprite.Width; }
        }
    }
}
