/*
 * Solid, fixed floor tile that draws one 16×16 sheet cell stretched by Constant.Scale, with a
 * different cell used for dungeon floors. It never reports bumping, and its Update and ResetBlock
 * do nothing. Draw converts its world position to screen space by subtracting the camera position,
 * and opens and closes its own sprite batch.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

namespace MarioSprint0
{
    public class FloorBlock : IBlock, IStaticObject, IInteractiveObject
    {
        private const int blockSpriteHeight = 16;
        private const int blockSpriteWidth = 16;
        private Vector2 basePosition;
        private SpriteBatch spriteBatch;
        private bool bumped = false;
        private Texture2D blockSheet;
        private bool isDungeon = false;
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

        public FloorBlock(SpriteBatch givenBatch, Vector2 target, Texture2D givenSheet, bool dungeon)
        {
            basePosition = target;
            spriteBatch = givenBatch;
            blockSheet = givenSheet;
            isDungeon = dungeon;
            // Scaled size, e.g. 16 × 3 = 48 at Scale 3. Width and Height return these values, so
            // the same 48×48 box is used for drawing and by the collision code.
            spriteWidth = (int)(blockSpriteWidth * Constant.Scale);
            spriteHeight = (int)(blockSpriteHeight * Constant.Scale);
        }


        /// <summary>
        /// Each call toggles bumped: the first sets it and the second clears it.
        /// </summary>
        public void BumpBlock(bool isSmallMario)
        {
            if (!bumped)
            {
                bumped = true;
            }
            else
            {
                bumped = false;
            }
        }

        public void ResetBlock()
        {
        }

        public void Update()
        {
        }

        public void Draw()
        {
            // The screen rectangle is world position minus camera position. The 16×16 source cell
            // is stretched to spriteWidth × spriteHeight.
            Rectangle currPos = new Rectangle((int)basePosition.X - Camera.XPosition, (int)basePosition.Y - Camera.YPosition, spriteWidth, spriteHeight);
            spriteBatch.Begin();
            if (!isDungeon)
            {
                spriteBatch.Draw(blockSheet, currPos, new Rectangle(0, 54, 16, 16), Color.White);
            }
            else
            {
                spriteBatch.Draw(blockSheet, currPos, new Rectangle(35, 54, 16, 16), Color.White);
            }
            spriteBatch.End();
        }
    }
}
