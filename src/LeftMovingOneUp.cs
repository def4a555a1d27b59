/*
 * Leftward state of a OneUp item, which the OneUp delegates drawing, updating, turning and sizing
 * to. Each Update writes a horizontal velocity of -4 into the owner, and a turn to the right swaps
 * the owner's state for a new RightMovingOneUp.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace MarioSprint0
{
    class LeftMovingOneUp : IPowerUpState
    {
        private IAnimatedSprite sprite;
        private OneUp oneUp;

        public LeftMovingOneUp(OneUp oneUp)
        {
            this.oneUp = oneUp;
            sprite = ItemFactory.MakeOneUp();
        }

        public void Draw(Vector2 position)
        {
            sprite.Draw(position, Color.White);
        }

        /// <summary>
        /// Sets the owner's velocity field, which OneUp.Update reads on its next tick, so a swap
        /// takes effect one update later.
        /// </summary>
        public void Update()
        {
            oneUp.horizontalVelocity = -4;
            sprite.Update();
        }

        /// <summary>
        /// Replaces the owner's state; the new state builds a fresh sprite, so the animation
        /// restarts.
        /// </summary>
        public void TurnRight()
        {
            oneUp.state = new RightMovingOneUp(oneUp);
        }

        /// <summary>
        /// Already moving left, so there is nothing to change.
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
