/*
 * Rightward state of a PowerUp that sets the owner's horizontal velocity to 4 each Update. A left
 * turn swaps the owner's state for a LeftMovingPowerUp with the same isFireFlower flag, so the
 * sprite stays the same kind.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace MarioSprint0
{
    class RightMovingPowerUp : IPowerUpState
    {
        private IAnimatedSprite sprite;
        private PowerUp powerUp;
        /// <summary>
        /// Handed to the left-moving state on a turn so the item keeps its kind.
        /// </summary>
        private bool isFireFlower;

        public RightMovingPowerUp(PowerUp powerUp, bool isFireFlower)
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
        /// Read by PowerUp.Update at the start of the next tick.
        /// </summary>
        public void Update()
        {
            powerUp.horizontalVelocity = 4;
            sprite.Update();
        }
        /// <summary>
        /// Already heading right, nothing to change.
        /// </summary>
        public void TurnRight()
        {

        }
        public void TurnLeft()
        {
            powerUp.state = new LeftMovingPowerUp(powerUp, isFireFlower);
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
