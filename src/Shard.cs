/*
 * Debris piece that moves sideways at a fixed speed with an upward start, drawn from one of two
 * 8×8 sheet cells chosen by side. Update forces the horizontal velocity each call and adds the
 * whole velocity to the position. Velocity.Y is never changed here, so vertical motion after
 * launch depends on whatever else writes Velocity. CollideWith ignores every contact, and InCamera
 * starts false and is only stored here.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

namespace MarioSprint0
{
    public class Shard : IDynamicObject, IInteractiveObject
    {
        private const int blockSpriteHeight = 8;
        private const int blockSpriteWidth = 8;
        private Vector2 basePosition;
        private Vector2 currentPosition;
        private SpriteBatch spriteBatch;
        private Texture2D blockSheet;
        private int leftVelocity;
        private int rightVelocity;
        private bool isLeft = false;
        private bool isTop = false;
        private int spriteWidth;
        private int spriteHeight;

        public bool InCamera { get; set; }

        public Vector2 Velocity { get; set; }

        public Vector2 Position
        {
            get { return currentPosition; }
            set { currentPosition = value; }
        }

        public int Width
        {
            get { return spriteWidth; }
        }

        public int Height
        {
            get { return spriteHeight; }
        }

        public Shard(SpriteBatch givenBatch, Vector2 target, Texture2D givenSheet, bool side, bool top)
        {
            basePosition = target;
            currentPosition = basePosition;
            spriteBatch = givenBatch;
            blockSheet = givenSheet;
            isLeft = side;
            isTop = top;
            // Horizontal speed is 4 units per update, to the left or right.
            leftVelocity = -4;
            rightVelocity = 4;
            // 8 × 3 = 24 at Scale 3, half the size of a 48-unit block.
            spriteWidth = (int)(blockSpriteWidth * Constant.Scale);
            spriteHeight = (int)(blockSpriteHeight * Constant.Scale);

            // Top shards launch faster upward, at -21 per update against -12.
            if (isTop)
            {
                Velocity = new Vector2(0, -21);
            } else
            {
                Velocity = new Vector2(0, -12);
            }

            InCamera = false;
        }

        public void Update()
        {
            // Velocity.X is rewritten on every call, so it stays at ±4 whatever value was set
            // outside, while the Y component is kept.
            if (isLeft)
            {
                Velocity = new Vector2(leftVelocity, Velocity.Y);
            } else
            {
                Velocity = new Vector2(rightVelocity, Velocity.Y);
            }

            // Example: a top-left shard at (100, 200) with unchanged Velocity moves to (96, 179)
            // after one update.
            currentPosition = Vector2.Add(currentPosition, Velocity);
        }

        public void Draw()
        {
            spriteBatch.Begin();

            Rectangle currPos;
            if (isLeft)
            {
                currPos = new Rectangle((int)currentPosition.X - Camera.XPosition, (int)currentPosition.Y - Camera.YPosition, Width, Height);
                spriteBatch.Draw(blockSheet, currPos, new Rectangle(16, 80, 8, 8), Color.White);
            } else if (!isLeft)
            {
                currPos = new Rectangle((int)currentPosition.X - Camera.XPosition, (int)currentPosition.Y - Camera.YPosition, Width, Height);
                spriteBatch.Draw(blockSheet, currPos, new Rectangle(24, 80, 8, 8), Color.White);
            }

            spriteBatch.End();
        }

        public void CollideWith(IInteractiveObject obj, CollisionSide side)
        {
        }
    }
}
