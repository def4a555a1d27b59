/*
 * Block that starts non-solid and drawn with one sheet cell. Its first bump makes it solid,
 * creates a OneUp three grid units above it, and plays a short up-and-down animation before it
 * settles as used. BumpBlock starts the sequence, and Update advances it one unit per call and
 * counts down the sound delay. ResetBlock returns the animation flags and position to their start
 * but leaves isSolid as it is.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

namespace MarioSprint0
{
    public class HiddenBlock : IBlock, IStaticObject, IInteractiveObject
    {
        private const int blockSpriteHeight = 16;
        private const int blockSpriteWidth = 16;
        private SpriteBatch spriteBatch;
        private Vector2 basePosition;
        private Vector2 currentPosition;
        private Vector2 itemPosition;
        private Texture2D blockSheet;
        private bool bumped = false;
        private bool apexReached = false;
        private bool bumping = false;
        private int soundDelay = 0;
        private int spriteWidth;
        private int spriteHeight;
        private IDynamicObject item;
        private bool isSolid = false;

        public bool Solid
        {
            get { return isSolid; }
        }

        public bool IsBumping
        {
            get { return bumping; }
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

        public HiddenBlock(SpriteBatch givenBatch, Vector2 target, Texture2D givenSheet)
        {
            spriteBatch = givenBatch;
            basePosition = target;
            currentPosition = basePosition;
            blockSheet = givenSheet;
            spriteWidth = (int)(blockSpriteWidth * Constant.Scale);
            spriteHeight = (int)(blockSpriteHeight * Constant.Scale);
            itemPosition.X = currentPosition.X;
            // The item spawns pixelToGrid × 3 = 48 units above the block's starting Y.
            itemPosition.Y = currentPosition.Y - Constant.pixelToGrid * 3;
        }


        public void BumpBlock(bool isSmallMario)
        {
            // After the bump sound plays, soundDelay must count down through 5 updates before
            // another bump can play it again.
            if (soundDelay == 0)
            {
                SoundFactory.PlayBumpSound();
                soundDelay = 5;
            }
            // Either bumped or bumping stops a second OneUp, so only one item is made until
            // ResetBlock clears both flags.
            if (!bumped && !bumping)
            {
                bumping = true;
                item = new OneUp(itemPosition);
            }
            // Set on every bump, including repeat bumps after the first.
            isSolid = true;
        }

        public void ResetBlock()
        {
            bumped = false;
            bumping = false;
            currentPosition = basePosition;
            apexReached = false;
        }

        public void Update()
        {

            // Y decreases by one per update until it reaches basePosition.Y - 10, the next update
            // sets apexReached, then Y increases by one per update back to the base, and one more
            // update ends the sequence. From rest that is 10 + 1 + 10 + 1 = 22 updates.
            if (bumping && !bumped)
            {
                if ((currentPosition.Y > basePosition.Y - 10) && !apexReached)
                {
                    currentPosition.Y -= 1;
                }
                else if (currentPosition.Y == basePosition.Y - 10 && !apexReached)
                {
                    apexReached = true;
                }
                else if (currentPosition.Y < basePosition.Y && apexReached)
                {
                    currentPosition.Y += 1; ;
                }
                else if (currentPosition.Y == basePosition.Y && apexReached)
                {
                    apexReached = false;
                    bumping = false;
                    bumped = true;
                }
            }

            if (soundDelay > 0)
            {
                soundDelay--;
            }
        }

        public void Draw()
        {
            // Drawing uses currentPosition, so the rise shows on screen, while Position still
            // reports basePosition for collisions.
            Rectangle currPos = new Rectangle((int)currentPosition.X - Camera.XPosition, (int)currentPosition.Y - Camera.YPosition, spriteWidth, spriteHeight);
            spriteBatch.Begin();
            // The used cell is drawn from the moment bumping starts, not only after the animation
            // ends.
            if (bumping || bumped)
            {
                spriteBatch.Draw(blockSheet, currPos, new Rectangle(0, 36, 16, 16), Color.White);

            } else
            {
                spriteBatch.Draw(blockSheet, currPos, new Rectangle(18, 18, 16, 16), Color.White);
            }
            spriteBatch.End();
        }
    }
}
