/**
 * Description: PipeBlock class is used to create the pipes object used in the game.
 * Assumptions: The pipes can differ in height, but share a common drawing class since they are all static objects.
 *              Pipes are solid, but it is important to denote that mario can pass through if "Downed" into a pipe.
 *              This is done through a DownPipeZone object.
 *              Mario class will handle the enter and move Mario down function so will not be addressed here.
*/

namespace MarioSprint0
{
    using System.Linq;
    using Microsoft.Xna.Framework;
    using Microsoft.Xna.Framework.Audio;
    using Microsoft.Xna.Framework.Content;
    using Microsoft.Xna.Framework.GamerServices;
    using Microsoft.Xna.Framework.Graphics;
    using Microsoft.Xna.Framework.Input;

    /// <summary>
    /// A solid pipe 32x47 sprite pixels in size that never moves or bumps.
    /// </summary>
    public class MediumPipe : IBlock, IStaticObject
    {
        private const int blockSpriteHeight = 47;
        private const int blockSpriteWidth = 32;

        // data fields
        private Vector2 basePosition;
        private SpriteBatch spriteBatch;
        private Texture2D blockSheet;
        private int spriteWidth;
        private int spriteHeight;

        public bool Solid
        {
            get { return true; }
        }

        public bool IsBumping
        {
            get { return false; }
        }

        public Vector2 Position
        {
            get { return basePosition; }
            set { basePosition = value; }
        }

        public int Width
        {
            get { return spriteWidth; }
        }

        public int Height
        {
            get { return spriteHeight; }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="MediumPipe"/> class.
        /// Create a pipe
        /// </summary>
        /// <param name="givenBatch">Spritebatch</param>
        /// <param name="target">position</param>
        /// <param name="givenSheet">the blocksheet for final product</param>
        public MediumPipe(SpriteBatch givenBatch, Vector2 target, Texture2D givenSheet)
        {
            this.basePosition = target;
            this.spriteBatch = givenBatch;
            this.blockSheet = givenSheet;
            this.spriteWidth = (int)(32 * Constant.Scale);
            // The size is set from the sprite and scaled, so collisions cover the whole drawn
            // pipe.
            this.spriteHeight = (int)(47 * Constant.Scale);
        }

        /// <summary>
        /// Method to be called upon a collision from the bottom of the block.
        /// Can accept a value for mario size, but does nothing with it as pipe is a static object.
        /// </summary>
        /// <param name="isSmallMario">Size of mario</param>
        public void BumpBlock(bool isSmallMario)
        {
            // do nothing since pipe doesn't bump
        }

        /// <summary>
        /// Makes sure the block is in its original form after animating.
        /// </summary>
        public void ResetBlock()
        {
            // do nothing since pipes don't bump
        }

        /// <summary>
        /// Update the position of the block when the object is bumping
        /// </summary>
        public void Update()
        {
            // do nothing since pipe is a static object
        }

        /// <summary>
        /// Method to draw the block onto the screen
        /// </summary>
        public void Draw()
        {
            // final drawing program
            Rectangle finalResult = new Rectangle((int)basePosition.X - Camera.XPosition, (int)basePosition.Y - Camera.YPosition, spriteWidth, spriteHeight); // width and height of final object
            spriteBatch.Begin();
            // The source cell at (0,129) must match the 32x47 constants above.
            spriteBatch.Draw(blockSheet, finalResult, new Rectangle(0, 129, blockSpriteWidth, blockSpriteHeight), Color.White);
            spriteBatch.End();
        }
    }
}
