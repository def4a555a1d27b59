/*
 * First state of a revealed 1-up. It plays the appear sound, holds the OneUp still by zeroing its
 * horizontal speed, and animates its own sprite. After 45 frames it puts a RightMovingOneUp state
 * on the OneUp. TurnLeft and TurnRight do nothing, so the item cannot be turned while it emerges.
 */
using Microsoft.Xna.Framework;

namespace MarioSprint0
{
    // Class controlling the initial state of a revealed 1up
    internal class InitialOneUp : IPowerUpState
    {
        // Instance variables
        private IAnimatedSprite sprite;
        private OneUp oneUp;
        private int currentFrame;

        // Constructor
        public InitialOneUp(OneUp oneUp)
        {
            SoundFactory.PlayPowerUpAppearsSound();
            this.oneUp = oneUp;
            sprite = ItemFactory.MakeInitialOneUp();
            this.oneUp.horizontalVelocity = Constant.zeroCoord;
        }

        public void Draw(Vector2 position)
        {
            sprite.Draw(position, Color.White);
        }

        // Updates movement before the 1Up can collide with mario
        public void Update()
        {
            // currentFrame starts at 0, so the swap happens on the 46th Update. That call still
            // finishes incrementing the frame and animating this sprite.
            if (currentFrame == 45)
            {
                oneUp.state = new RightMovingOneUp(oneUp);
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
