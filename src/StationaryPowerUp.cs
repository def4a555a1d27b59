/*
 * State of a PowerUp that holds still: each Update sets the owner's horizontal speed to 0. A
 * mushroom leaves this state for a moving state on its first turn, while a fire flower ignores
 * turns and stays in place.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace MarioSprint0
{
    class StationaryPowerUp : IPowerUpState
    {
        private IAnimatedSprite sprite;
        private PowerUp powerUp;
        private bool isFireFlower;

        public StationaryPowerUp(PowerUp powerUp, bool isFireFlower)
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
        /// Zero keeps the item in place whatever speed was set before.
        /// </summary>
        public void Update()
        {
            powerUp.horizontalVelocity = 0;
            sprite.Update();
        }

        /// <summary>
        /// Fire flowers never move; a mushroom switches to the rightward state, keeping its flag.
        /// </summary>
        public void TurnRight()
        {
            if (!isFireFlower)
            {
                powerUp.state = new RightMovingPowerUp(powerUp, isFireFlower);
            }
        }

        /// <summary>
        /// Same rule as TurnRight, switching a mushroom to the leftward state.
        /// </summary>
        public void TurnLeft()
        {
            if (!isFireFlower)
            {
                powerUp.state = new LeftMovingPowerUp(powerUp, isFireFlower);
            }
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
