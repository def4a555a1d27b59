/*
 * Rightward state of a OneUp, setting the owner's horizontal velocity to 4 on each Update. A left
 * turn replaces the owner's state with a LeftMovingOneUp, whose constructor builds a new sprite.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace MarioSprint0
{
    class RightMovingOneUp : IPowerUpState
    {
        private IAnimatedSprite sprite;
        private OneUp oneUp;

        public RightMovingOneUp(OneUp oneUp)
        {
            this.oneUp = oneUp;
            sprite = ItemFactory.MakeOneUp();
        }

        public void Draw(Vector2 position)
        {
            sprite.Draw(position, Color.White);
        }

        /// <summary>
        /// The owner applies this on its next Update, one tick after the value is set.
        /// </summary>
        public void Update()
        {
            oneUp.horizontalVelocity = 4;
            sprite.Update();
        }
        /// <summary>
        /// Already heading right, so no state change.
        /// </summary>
        public void TurnRight()
        {

        }
        
        /// <summary>
        /// Swaps the owner's state; the old state object is dropped.
        /// </summary>
        public void TurnLeft()
        {
            oneUp.state = new LeftMovingOneUp(oneUp);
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
