/*
 * A solid block that never breaks or moves, drawn from one 16 by 16 region of a block sheet, with
 * a second region used when it is built for a dungeon. Bumping and resetting do nothing, and
 * Update only draws.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace MarioSprint0
{
    public class StairBlock: IBlock
    {
        private const int blockSpriteHeight = 16;
        private const int blockSpriteWidth = 16;
        private bool isDungeon = false;

        SpriteBatch spriteBatch;

        Vector2 basePosition;
        Texture2D blockSheet;
        int spriteWidth;
        int spriteHeight;

        public bool Solid { get { return true; } }
        public bool IsBumping { get { return false; } }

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

        public int Width { get { return spriteWidth; } }
        public int Height { get { return spriteHeight; } }

        public StairBlock(SpriteBatch givenBatch, Vector2 target, Texture2D givenSheet, bool dungeon)
        {
            spriteBatch = givenBatch;
            basePosition = target;
            blockSheet = givenSheet;
            isDungeon = dungeon;
            // Width and Height come from the scaled art, so the collision size matches what Draw
            // puts on screen.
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

            Draw();
        }

        public void Draw()
        {
            // Subtracting the camera offset turns the world position into a screen position: a
            // block at x = 480 with the camera at 400 draws at x = 80.
            Rectangle target = new Rectangle((int)basePosition.X - Camera.XPosition, (int)basePosition.Y - Camera.YPosition, spriteWidth, spriteHeight);

            spriteBatch.Begin();
            if (!isDungeon)
            {
                // Both source regions sit on the row at y = 72; the dungeon one starts 35 pixels
                // further right.
                spriteBatch.Draw(blockSheet, target, new Rectangle(0, 72, 16, 16), Color.White);
            }
            else
            {
                spriteBatch.Draw(blockSheet, target, new Rectangle(35, 72, 16, 16), Color.White);
            }
            spriteBatch.End();
        }
    }
}
