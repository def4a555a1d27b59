/*
 * Moves a solid block up and down in a repeating cycle, one unit per Update, and draws a different
 * sheet frame for each direction. Update and Draw share the direction flag: Update flips it after
 * each leg and Draw reads it to pick the frame.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

namespace MarioSprint0
{
    public class ElevatingBlock : IBlock
    {
        const int blockSpriteHeight = 16;
        const int blockSpriteWidth = 16;
        private Vector2 basePosition;
        private SpriteBatch spriteBatch;
        private Texture2D blockSheet;
        private int spriteWidth;
        private int spriteHeight;
        /// <summary>
        /// Updates left in the current leg; reset to 200 when a leg ends.
        /// </summary>
        private int transitTime = 200;
        private bool isGoingUp = true;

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
                // Setting Position mid-cycle shifts the whole path, since Update only adds to or
                // subtracts from the stored value.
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

        public ElevatingBlock(SpriteBatch givenBatch, Vector2 target, Texture2D givenSheet)
        {
            basePosition = target;
            spriteBatch = givenBatch;
            blockSheet = givenSheet;
            spriteWidth = (int)(blockSpriteWidth * Constant.Scale);
            spriteHeight = (int)(blockSpriteHeight * Constant.Scale);
        }

        public void BumpBlock(bool isSmallMario)
        {
            
        }

        public void ResetBlock()
        {

        }

        public void Update()
        {
            // Each leg moves 200 units in 200 calls. One more call then flips the direction
            // without moving, so a full up-and-down cycle takes 402 calls and returns the block to
            // its starting point.
            if(transitTime > 0)
            {
                if (isGoingUp)
                    basePosition.Y -= 1;
                else
                    basePosition.Y += 1;
                transitTime--;
            }
            else
            {
                // The flipping call does not move the block, which keeps both legs the same
                // length.
                if (isGoingUp)
                    isGoingUp = false;
                else
                    isGoingUp = true;
                transitTime = 200;
            }
        }

        public void Draw()
        {
            Rectangle destinationRectangle = new Rectangle((int)basePosition.X - Camera.XPosition, (int)basePosition.Y - Camera.YPosition, spriteWidth, spriteHeight);
            spriteBatch.Begin();
            // The frame follows the direction flag, so it changes on the same call that flips the
            // direction.
            if (isGoingUp)
            {
                spriteBatch.Draw(blockSheet, destinationRectangle, new Rectangle(53, 108, 16, 16), Color.White);
            }
            else
            {
                spriteBatch.Draw(blockSheet, destinationRectangle, new Rectangle(35, 108, 16, 16), Color.White);
            }
            spriteBatch.End();
        }
    }
}
