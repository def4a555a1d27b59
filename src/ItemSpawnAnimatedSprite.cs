/*
 * Animates an item rising into view: a horizontal strip of frames cycles on a timer while the
 * drawn source window slides down the sheet toward the item's frame. sourceRectangle tracks the
 * current animation frame. movingSourceRectangle is what Draw actually renders; it copies X from
 * sourceRectangle and steps toward it in Y.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;

using Microsoft.Xna.Framework.Graphics;

namespace MarioSprint0
{
    class ItemSpawnAnimatedSprite : IAnimatedSprite
    {
        private SpriteBatch spriteBatch;
        private Texture2D spriteSheet;
        private int currentFrame = 0;
        private int frameCount;
        /// <summary>
        /// Starts at 1, so with the default FrameUpdateTimer of 5 the first advance happens on the
        /// 5th Update and then on every 5th call.
        /// </summary>
        private int timer = 1;
        private int frameUpdate = 5;
        private Rectangle sourceRectangle;
        private Rectangle movingSourceRectangle;
        private int spriteWidth;
        private int spriteHeight;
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

        public ItemSpawnAnimatedSprite(SpriteBatch spriteBatch, Texture2D spriteSheet, int frameCount, Rectangle sourceRectangle)
        {
            this.spriteBatch = spriteBatch;
            this.spriteSheet = spriteSheet;
            this.frameCount = frameCount;
            this.sourceRectangle = sourceRectangle;
            this.movingSourceRectangle = this.sourceRectangle;

            // Starts one frame height above the item, so at first the item sits just below the
            // drawn window.
            this.movingSourceRectangle.Y -= this.sourceRectangle.Height;

            spriteWidth = (int)(this.sourceRectangle.Width * Constant.Scale);
            spriteHeight = (int)(this.sourceRectangle.Height * Constant.Scale);
        }

        public void Draw(Vector2 position, Color tintColor)
        {
            Rectangle destinationRectangle = new Rectangle((int)position.X - Camera.XPosition, (int)position.Y - Camera.YPosition, this.Width, this.Height);
            spriteBatch.Begin();

            spriteBatch.Draw(spriteSheet, destinationRectangle, movingSourceRectangle, tintColor);

            spriteBatch.End();
        }

        /// <summary>
        /// The angle is not applied; both overloads draw identically.
        /// </summary>
        public void Draw(Vector2 position, Color tintColor, float angle)
        {
            Rectangle destinationRectangle = new Rectangle((int)position.X - Camera.XPosition, (int)position.Y - Camera.YPosition, this.Width, this.Height);
            spriteBatch.Begin();

            spriteBatch.Draw(spriteSheet, destinationRectangle, movingSourceRectangle, tintColor);

            spriteBatch.End();
        }

        public void Update()
        {
            if (timer >= FrameUpdateTimer)
            {
                // Steps right one frame width until the last frame, then jumps back by Width times
                // currentFrame to frame 0. With a frameCount of 1 or less, the offset is zero and
                // the frame never changes.
                if(currentFrame < (frameCount-1))
                {
                    sourceRectangle.Offset(sourceRectangle.Width, 0);
                    currentFrame++;
                }
                else
                {
                    sourceRectangle.Offset(-(sourceRectangle.Width * currentFrame), 0);
                    currentFrame = 0;
                }
                timer = 1;
                movingSourceRectangle.X = sourceRectangle.X;

                // Slides the window down 2 sheet pixels per advance until it reaches or passes the
                // item's row. A 16-pixel-high item is fully shown after 8 advances, while an item
                // of odd height stops 1 pixel past.
                if (movingSourceRectangle.Y < sourceRectangle.Y)
                {
                    movingSourceRectangle.Y += 2;
                }
            }
            else
            {
                timer++;
            }
        }
    }
}
