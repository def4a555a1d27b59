/*
 * Draws one fixed region of a sprite sheet at a given screen position, scaled by Constant.Scale.
 * The scaled size is computed once in the constructor and reused by Width, Height and every Draw.
 * Each Draw opens and closes its own sprite batch.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace MarioSprint0
{
    public class CharSprite
    {
        SpriteBatch spriteBatch;
        Texture2D spriteSheet;
        Rectangle sourceRectangle;
        int spriteWidth;
        int spriteHeight;

        public int Width { get { return spriteWidth; } }
        public int Height { get { return spriteHeight; } }

        public CharSprite(SpriteBatch batch, Texture2D spriteSheet, Rectangle sourceRectangle)
        {

            spriteBatch = batch;
            this.spriteSheet = spriteSheet;
            this.sourceRectangle = sourceRectangle;
            // The cast truncates, so a product of 40.8 becomes 40.
            spriteWidth = (int)(sourceRectangle.Width * Constant.Scale);
            spriteHeight = (int)(sourceRectangle.Height * Constant.Scale);

        }
        public void Draw(Vector2 position)
        {
            Rectangle target = new Rectangle((int)position.X, (int)position.Y, Width, Height);

            spriteBatch.Begin();
            spriteBatch.Draw(spriteSheet, target, sourceRectangle, Color.White);
            spriteBatch.End();
        }

    }
}
