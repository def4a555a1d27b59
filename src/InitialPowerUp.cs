/*
 * First state of a revealed power-up. It plays the appear sound, stops the PowerUp's horizontal
 * motion and shows a starting sprite chosen by isFireFlower. After 45 frames it hands the PowerUp
 * to its next state. TurnLeft and TurnRight do nothing, so the power-up cannot be turned while it
 * emerges.
 */
using Microsoft.Xna.Framework;

namespace MarioSprint0
{
    // Class controlling the initial state of a revealed powerup
    internal class InitialPowerUp : IPowerUpState
    {
        // Instance variables
        private IAnimatedSprite sprite;
        private PowerUp powerUp;
        private bool isFireFlower;
        private int currentFrame;

        // Constructor
        public InitialPowerUp(PowerUp powerUp, bool isFireFlower)
        {
            SoundFactory.PlayPowerUpAppearsSound();
            this.isFireFlower = isFireFlower;
            this.powerUp = powerUp;
            // The flag passed here picks the starting sprite and, later, which state follows.
            sprite = ItemFactory.MakeInitialPowerUp(this.isFireFlower);
            powerUp.horizontalVelocity = Constant.zeroCoord;
        }

        public void Draw(Vector2 position)
        {
            sprite.Draw(position, Color.White);
        }
        // Updates movement before the powerup can collide with mario
        public void Update()
        {
            // Reached on the 46th Update, since currentFrame starts at 0. The new state is set,
            // but the rest of this call still runs.
            if (currentFrame == 45)
            {
                // A fire flower moves on to a stationary state, and any other power-up starts
                // moving right. The flag is passed on so the next state knows which item it is.
                if (isFireFlower)
                {
                    powerUp.state = new StationaryPowerUp(powerUp, isFireFlower);
                }
                else
                {
                    powerUp.state = new RightMovingPowerUp(powerUp, isFireFlower);
                }
            }
            currentFrame++;
            sprite.Update();
        }

        public void TurnRight() { }
        public void TurnLeft() { }
        int IPowerUpState.Height { get { return sprite.Height; } }
        int IPowerUpState.Width { get { return sprite.Width; } }
    }
}
