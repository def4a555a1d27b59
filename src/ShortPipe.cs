/*
 * Solid, static pipe segment drawn from a 32×31 region of the block sheet, stretched by
 * Constant.Scale. Bumping, resetting and updating do nothing, so all it provides is a fixed
 * collision box and its drawing. Draw subtracts the camera position to place it on screen and
 * opens and closes its own sprite batch.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

namespace MarioSprint0
{
    public class ShortPipe : IBlock, IStaticObject, IInteractiveObject
    {
        private const int blockSpriteHeight = 31;
        private const int blockSpriteWidth = 32;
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

        public ShortPipe(SpriteBatch givenBatch, Vector2 target, Texture2D givenSheet)
        {
            basePosition = target;
            spriteBatch = givenBatch;
            blockSheet = givenSheet;
            // At Scale 3 the box is 96 × 93. The int cast drops any fraction if Scale is not a
            // whole number.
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
        }

        public void Draw()
        {
            // Screen rectangle is world position minus camera position. The source region uses the
            // same size constants as the scaled box, so the stretch is uniform.
            Rectangle currPos = new Rectangle((int)basePosition.X - Camera.XPosition, (int)basePosition.Y - Camera.YPosition, spriteWidth, spriteHeight);
            spriteBatch.Begin();
            spriteBatch.Draw(blockSheet, currPos, new Rectangle(0, 97, blockSpriteWidth, blockSpriteHeight), Color.White);
            spriteBatch.End();
        }
    }
}
