/*
 * Draws a fixed, solid pipe graphic taken from a block sheet at a settable world position; Update,
 * bumping and reset leave it unchanged.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

namespace MarioSprint0
{
    public class SidePipe : IBlock
    {
        /// <summary>
        /// Size in sheet pixels of the pipe region. Draw cuts exactly this size from the sheet, and
        /// the constructor scales it by Constant.Scale for Width and Height.
        /// </summary>
        const int blockSpriteHeight = 31;
        const int blockSpriteWidth = 71;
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
            get
            {
                return false;
            }
        }

        public Vector2 Position
        {
            get
            {
                return basePosition;
            }

            set
            {
                basePosition = value;
            }
        }

        public int Width
        {
            get { return spriteWidth; }
        }

        public int Height
        {
            get { return spriteHeight; }
        }

        public SidePipe(SpriteBatch givenBatch, Vector2 target, Texture2D givenSheet)
        {
            basePosition = target;
            spriteBatch = givenBatch;
            blockSheet = givenSheet;
            // Truncated to whole pixels after scaling, so Width and Height match the drawn size.
            spriteWidth = (int)(blockSpriteWidth * Constant.Scale);
            spriteHeight = (int)(blockSpriteHeight * Constant.Scale);
        }

        /// <summary>
        /// Does nothing, and IsBumping always reports false.
        /// </summary>
        public void BumpBlock(bool isSmallMario)
        {

        }

        public void ResetBlock()
        {

        }

        public void Update()
        {

        }

        public void Draw()
        {
            // World position minus the camera offset gives the screen position; changes through
            // Position show on the next Draw.
            Rectangle destinationRectangle = new Rectangle((int)basePosition.X - Camera.XPosition, (int)basePosition.Y - Camera.YPosition, spriteWidth, spriteHeight);
            spriteBatch.Begin();
            spriteBatch.Draw(blockSheet, destinationRectangle, new Rectangle(42, 209, blockSpriteWidth, blockSpriteHeight), Color.White);
            spriteBatch.End();
        }
    }
}
