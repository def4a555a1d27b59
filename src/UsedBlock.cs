/*
 * Draws a solid, inert block in a single fixed look from the block sheet. It keeps a stored
 * position and a separate drawn position, and only ResetBlock brings the drawn position back in
 * line.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

namespace MarioSprint0
{
    public class UsedBlock : IBlock
    {
        const int blockSpriteHeight = 16;
        const int blockSpriteWidth = 16;
        private SpriteBatch spriteBatch;
        private Vector2 basePosition;
        /// <summary>
        /// Drawn position. It is set from basePosition at construction and by ResetBlock, and
        /// nothing else here changes it.
        /// </summary>
        private Vector2 currentPosition;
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
                // Changes only the stored position; the block is drawn at the new spot after
                // ResetBlock copies it over.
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


        public UsedBlock(SpriteBatch givenBatch, Vector2 target, Texture2D givenSheet)
        {
            spriteBatch = givenBatch;
            basePosition = target;
            currentPosition = basePosition;
            blockSheet = givenSheet;
            spriteWidth = (int)(blockSpriteWidth * Constant.Scale);
            spriteHeight = (int)(blockSpriteHeight * Constant.Scale);
        }

        /// <summary>
        /// Bumping has no effect, and IsBumping stays false.
        /// </summary>
        public void BumpBlock(bool isSmallMario)
        {

        }

        public void ResetBlock()
        {
            currentPosition = basePosition;
        }

        public void Update()
        {

        }

        public void Draw()
        {
            // Uses currentPosition, not basePosition, minus the camera offset.
            Rectangle destinationRectangle = new Rectangle((int)currentPosition.X - Camera.XPosition, (int)currentPosition.Y - Camera.YPosition, spriteWidth, spriteHeight);
            spriteBatch.Begin();
            spriteBatch.Draw(blockSheet, destinationRectangle, new Rectangle(0, 36, 16, 16), Color.White);
            spriteBatch.End();
        }
    }
}
