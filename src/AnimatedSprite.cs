/*
 * Draws one frame of a sprite sheet strip, scaled by Constant.Scale and placed relative to the
 * camera, and steps through the strip's frames over time. The frames sit side by side to the right
 * of the starting source rectangle, and Update slides that rectangle along the strip. Each Draw
 * overload opens and closes its own sprite batch, so the caller must not already have the batch
 * open.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace MarioSprint0
{
    class AnimatedSprite : IAnimatedSprite
    {
        private SpriteBatch spriteBatch;
        private Texture2D spriteSheet;
        private int frameCount;
        /// <summary>
        /// Mutated by Update, so it always marks the current frame, not the first one.
        /// </summary>
        private Rectangle sourceRectangle;
        private int currentFrame = 0;
        /// <summary>
        /// Counts Update calls between frame changes: starting at 1 with a limit of 5, the frame
        /// advances on every fifth call.
        /// </summary>
        private int timer = 1;
        private int frameUpdate = 5;

        private int spriteWidth;
        private int spriteHeight;

        public int Width { get { return spriteWidth; } }
        public int Height { get { return spriteHeight; } }

        /// <summary>
        /// Lower values speed the animation up; any value of 1 or less advances the frame on every
        /// Update.
        /// </summary>
        public int FrameUpdateTimer
        {
            get { return frameUpdate; }
            set { frameUpdate = value; }
        }


        public AnimatedSprite(SpriteBatch spriteBatch, Texture2D spriteSheet, int frameCount, Rectangle sourceRectangle)
        {
            this.spriteBatch = spriteBatch;
            this.spriteSheet = spriteSheet;
            this.frameCount = frameCount;
            this.sourceRectangle = sourceRectangle;

            // The drawn size is the source size times the scale; for example, a 16 by 16 frame at
            // a scale of 2 draws as 32 by 32.
            spriteWidth = ((int)(sourceRectangle.Width * Constant.Scale));
            spriteHeight = ((int)(sourceRectangle.Height * Constant.Scale));
        }


        // Handles the drawing of a sprite frame based on a given 2D position vector and a tinting color of the sprite
        public void Draw(Vector2 position, Color tintColor)
        {
            // Subtracting the camera offset turns the world position into a screen position.
            Rectangle destRect = new Rectangle((int)position.X - Camera.XPosition, (int)position.Y - Camera.YPosition, Width, Height);
            spriteBatch.Begin();
            spriteBatch.Draw(spriteSheet, destRect, sourceRectangle, tintColor);
            spriteBatch.End();
        }

        public void Draw(Vector2 position, Color tintColor, float rotationAngle)
        {
            // The batch places the rotation origin at the destination point, so adding half the
            // drawn size keeps the unrotated sprite's top-left corner at the given position; the
            // origin itself is in unscaled source pixels.
            Rectangle destRect = new Rectangle((int)position.X - Camera.XPosition + Width / 2, (int)position.Y - Camera.YPosition + Height / 2, Width, Height);
            spriteBatch.Begin();

            spriteBatch.Draw(spriteSheet, destRect, sourceRectangle, tintColor, rotationAngle, new Vector2(sourceRectangle.Width / 2, sourceRectangle.Height / 2), SpriteEffects.None, 0);
            spriteBatch.End();
        }

        // Updates the animation frame of a sprite
        public void Update()
        {
            if (timer >= FrameUpdateTimer)
            {
                // With frameCount 3, the frames go 0, 1, 2, and then the else branch shifts back
                // by two widths to frame 0.
                if (currentFrame < frameCount - 1)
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
            }
            else
            {
                timer++;
            }
        }
    }
}
