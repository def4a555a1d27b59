/*
 * Animates Mario shrinking by switching between a big and a small source frame of one sprite
 * sheet, while the sprite flickers between partial and zero opacity. Update moves two separate
 * counters: one swaps the frame every 8 calls and the other drives the opacity cycle. Each Draw
 * renders whichever frame is current at that moment. Width and Height follow the current frame, so
 * callers see the size change with each swap. The small frame is pushed down by the height
 * difference between the two Mario heights.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;

using Microsoft.Xna.Framework.Graphics;

namespace MarioSprint0
{
    class BigToSmallMarioSprite : IAnimatedSprite
    {
        private SpriteBatch spriteBatch;
        private Texture2D spriteSheet;
        private Rectangle sourceRectangle;
        private Rectangle smallMarioSourceRectangle;
        private Rectangle bigMarioSourceRectangle;
        private int spriteWidth;
        private int spriteHeight;
        /// <summary>
        /// Holds a value of the sprites enum cast to int. Update flips it, and both Draw overloads
        /// branch on it.
        /// </summary>
        private int spriteState;
        private int frameUpdate = 5;
        /// <summary>
        /// Height difference in unscaled sheet pixels between big and small Mario. Draw scales it
        /// to shift the small frame down so it shares a bottom edge with the big frame.
        /// </summary>
        private int bigOffset = Constant.BigMarioHeight - Constant.SmallMarioHeight;
        private int spriteTimer = 0;
        private int transparencyTimer = 0;
        /// <summary>
        /// Set only by Update. Draw uses it in place of the tintColor argument, so the caller's
        /// tint has no effect on this sprite.
        /// </summary>
        private Color transparencyColor;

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
            bigMario
        }

        public BigToSmallMarioSprite(SpriteBatch spriteBatch, Texture2D spriteSheet, Rectangle smallMarioSourceRectangle, Rectangle bigMarioSourceRectangle)
        {
            this.spriteBatch = spriteBatch;
            this.spriteSheet = spriteSheet;
            this.smallMarioSourceRectangle = smallMarioSourceRectangle;
            this.bigMarioSourceRectangle = bigMarioSourceRectangle;
            // Starts on the big frame, so the first swap, after 8 Update calls, goes to small.
            this.sourceRectangle = bigMarioSourceRectangle;
            spriteState = (int)sprites.bigMario;
            // The size comes from the starting frame and is recomputed on every swap.
            spriteWidth = (int)(this.sourceRectangle.Width * Constant.Scale);
            spriteHeight = (int)(this.sourceRectangle.Height * Constant.Scale);
        }

        public void Draw(Vector2 position, Color tintColor)
        {
            Rectangle destinationRectangle = new Rectangle((int)position.X - Camera.XPosition, (int)position.Y - Camera.YPosition, this.Width, this.Height);
            spriteBatch.Begin();
            if (spriteState == (int)sprites.smallMario)
            {
                // Shifts by the scaled height difference. For example, a difference of 16 sheet
                // pixels at a scale of 2 moves the small frame 32 screen pixels down.
                destinationRectangle.Y += (int)(bigOffset*Constant.Scale);
                spriteBatch.Draw(spriteSheet, destinationRectangle, smallMarioSourceRectangle, transparencyColor);
            }
            else if (spriteState == (int)sprites.bigMario)
            {
                spriteBatch.Draw(spriteSheet, destinationRectangle, bigMarioSourceRectangle, transparencyColor);
            }
            spriteBatch.End();
        }

        public void Draw(Vector2 position, Color tintColor, float angle)
        {
            Rectangle destinationRectangle = new Rectangle((int)position.X - Camera.XPosition, (int)position.Y, this.Width, this.Height);
            spriteBatch.Begin();
            if (spriteState == (int)sprites.smallMario)
            {
                destinationRectangle.Y += (int)(bigOffset*Constant.Scale);
                spriteBatch.Draw(spriteSheet, destinationRectangle, smallMarioSourceRectangle, transparencyColor);
            }
            else if (spriteState == (int)sprites.bigMario)
            {
                spriteBatch.Draw(spriteSheet, destinationRectangle, bigMarioSourceRectangle, transparencyColor);
            }
            spriteBatch.End();
        }

        public void Update()
        {
            spriteTimer++;

            // Swaps on every 8th call: the counter reaches 8 and restarts at 0, so each frame
            // lasts 8 calls.
            if (spriteTimer == 8)
            {
                spriteTimer = 0;

                //swap state
                if (spriteState == (int)sprites.smallMario)
                {
                    sourceRectangle = bigMarioSourceRectangle;
                    spriteState = (int)sprites.bigMario;
                }
                else if (spriteState == (int)sprites.bigMario)
                {
                    sourceRectangle = smallMarioSourceRectangle;
                    spriteState = (int)sprites.smallMario;
                }
                // Recomputed after the swap so that Width and Height always describe the frame now
                // shown.
                spriteWidth = (int)(this.sourceRectangle.Width * Constant.Scale);
                spriteHeight = (int)(this.sourceRectangle.Height * Constant.Scale);
            }

            // The opacity cycle takes 6 calls. Counts 1 to 3 set white at 70 percent, and counts 4
            // and 5 set full transparency. Count 6 resets the counter and keeps the transparent
            // color, so the sprite shows for 3 calls and hides for 3.
            transparencyTimer++;
            if (transparencyTimer < 4)
                transparencyColor = Color.White * .7f;
            else if (transparencyTimer > 3 && transparencyTimer < 6)
                transparencyColor = Color.White * 0f;
            else if (transparencyTimer > 5)
                transparencyTimer = 0;    
        }

    }
}
