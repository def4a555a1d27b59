/*
 * Animates Mario growing by switching between a small and a medium source frame every 5 Update
 * calls, drawn from one sprite sheet with the caller's tint. Update swaps the frame and resizes
 * Width and Height to match. Both Draw overloads place the frame so the figure grows upward from a
 * fixed bottom edge. The position passed in is treated as the top of a big Mario: Draw first moves
 * down by the big-to-small height difference, then moves the medium frame back up by the
 * medium-to-small difference.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;

using Microsoft.Xna.Framework.Graphics;

namespace MarioSprint0
{
    class SmallToBigMarioSprite : IAnimatedSprite
    {
        private SpriteBatch spriteBatch;
        private Texture2D spriteSheet;
        private Rectangle sourceRectangle;
        private Rectangle smallMarioSourceRectangle;
        private Rectangle mediumMarioSourceRectangle;
        private int spriteWidth;
        private int spriteHeight;
        private int spriteState;
        private int frameUpdate = 5;
        /// <summary>
        /// Height difference in sheet pixels between the medium and small frames, scaled in Draw.
        /// </summary>
        private int mediumOffset = Constant.MediumMarioHeight - Constant.SmallMarioHeight;
        private int timer = 0;

        public int Width
        {
            get { return spriteWidth; }
        }

        public int Height
        {
            get { return spriteHeight; }
        }

        public int FrameUpdateTimer
        {
            get
            {
                return frameUpdate;
            }
            set
            {
                frameUpdate = value;
            }
        }

        enum sprites
        {
            smallMario,
            mediumMario
        }

        public SmallToBigMarioSprite(SpriteBatch spriteBatch, Texture2D spriteSheet, Rectangle smallMarioSourceRectangle, Rectangle mediumMarioSourceRectangle)
        {
            this.spriteBatch = spriteBatch;
            this.spriteSheet = spriteSheet;
            this.smallMarioSourceRectangle = smallMarioSourceRectangle;
            this.mediumMarioSourceRectangle = mediumMarioSourceRectangle;
            this.sourceRectangle = mediumMarioSourceRectangle;
            // Starts on the medium frame, so the first swap, after 5 calls, goes to small.
            spriteState = (int)sprites.mediumMario;
            spriteWidth = (int)(this.sourceRectangle.Width * Constant.Scale);
            spriteHeight = (int)(this.sourceRectangle.Height * Constant.Scale);
        }

        public void Draw(Vector2 position, Color tintColor)
        {
            // Scale is truncated to a whole number before multiplying. With a Scale of 2 and
            // heights differing by 16, the frame starts 32 pixels below the position minus the
            // camera offset.
            Rectangle destinationRectangle = new Rectangle((int)position.X - Camera.XPosition, (int)position.Y - Camera.YPosition + ((Constant.BigMarioHeight - Constant.SmallMarioHeight)*(int)Constant.Scale), this.Width, this.Height);
            spriteBatch.Begin();
            if (spriteState == (int)sprites.smallMario)
            {
                spriteBatch.Draw(spriteSheet, destinationRectangle, smallMarioSourceRectangle, tintColor);
            }
            else if (spriteState == (int)sprites.mediumMario)
            {
                // Moves the taller frame up by its extra height so its bottom matches the small
                // frame's.
                destinationRectangle.Y -= (int)(mediumOffset * Constant.Scale);
                spriteBatch.Draw(spriteSheet, destinationRectangle, mediumMarioSourceRectangle, tintColor);
            }
            spriteBatch.End();
        }

        public void Draw(Vector2 position, Color tintColor, float drawAngle)
        {
            // drawAngle is not used.
            Rectangle destinationRectangle = new Rectangle((int)position.X - Camera.XPosition, (int)position.Y - Camera.YPosition + ((Constant.BigMarioHeight - Constant.SmallMarioHeight) * (int)Constant.Scale), this.Width, this.Height);
            spriteBatch.Begin();
            if (spriteState == (int)sprites.smallMario)
            {
                spriteBatch.Draw(spriteSheet, destinationRectangle, smallMarioSourceRectangle, tintColor);
            }
            else if (spriteState == (int)sprites.mediumMario)
            {
                destinationRectangle.Y -= (int)(mediumOffset * Constant.Scale);
                spriteBatch.Draw(spriteSheet, destinationRectangle, mediumMarioSourceRectangle, tintColor);
            }
            spriteBatch.End();
        }

        public void Update()
        {
            timer++;

            // The counter reaches 5 and restarts at 0, so each frame lasts 5 calls.
            if (timer == 5)
            {
                timer = 0;

                //swap state
                if (spriteState == (int)sprites.smallMario)
                {
                    sourceRectangle = mediumMarioSourceRectangle;
                    spriteState = (int)sprites.mediumMario;
                }
                else if (spriteState == (int)sprites.mediumMario)
                {
                    sourceRectangle = smallMarioSourceRectangle;
                    spriteState = (int)sprites.smallMario;
                }
                // Recomputed after the swap so that the destination size in Draw matches the frame
                // now shown.
                spriteWidth = (int)(this.sourceRectangle.Width * Constant.Scale);
                spriteHeight = (int)(this.sourceRectangle.Height * Constant.Scale);
            }
        }

    }
}
