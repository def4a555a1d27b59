/*
 * Solid block whose first bump starts a rise of ten units. At the top of the rise it creates a
 * Star above itself, then sinks back and shows its used cell. BumpBlock plays the bump sound, at
 * most once per five updates, and starts the sequence. Update moves the block one unit per call
 * and counts the sound delay down. ResetBlock clears the flags and position so a later bump can
 * create another star.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

namespace MarioSprint0
{
    public class StarBlock : IBlock, IStaticObject, IInteractiveObject
    {
        private const int blockSpriteHeight = 16;
        private const int blockSpriteWidth = 16;
        private SpriteBatch spriteBatch;
        private Vector2 basePosition;
        private Vector2 currentPosition;
        private Vector2 starPosition;
        private Texture2D blockSheet;
        private Star star;
        private bool bumped = false;
        private bool apexReached = false;
        private bool bumping = false;
        private int soundDelay = 0;
        private int spriteWidth;
        private int spriteHeight;

        public bool Solid
        {
            get { return true; }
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

        public StarBlock(SpriteBatch givenBatch, Vector2 target, Texture2D givenSheet)
        {
            spriteBatch = givenBatch;
            basePosition = target;
            blockSheet = givenSheet;
            currentPosition = basePosition;
            spriteWidth = (int)(blockSpriteWidth * Constant.Scale);
            spriteHeight = (int)(blockSpriteHeight * Constant.Scale);
        }


        public void BumpBlock(bool isSmallMario)
        {
            if (soundDelay == 0)
            {
                SoundFactory.PlayBumpSound();
                soundDelay = 5;
            }
            // Bumps during or after the animation only play the sound. They never restart the
            // sequence.
            if (!bumping && !bumped)
            {
                bumping = true;
            }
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
                    // The star is created at the apex, not at the bump, at currentPosition.Y - 16
                    // × 2.5. That is basePosition.Y - 10 - 40, 50 units above the rest position.
                    starPosition.X = currentPosition.X;
                    starPosition.Y = currentPosition.Y - Constant.pixelToGrid * 2.5f;
                    star = new Star(starPosition);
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
            Rectangle currPos = new Rectangle((int)currentPosition.X - Camera.XPosition, (int)currentPosition.Y - Camera.YPosition, Width, Height);
            spriteBatch.Begin();
            // The unbumped cell stays on screen during the rise and fall. The used cell appears
            // only once bumped is set at the end.
            if (bumped)
            {
                spriteBatch.Draw(blockSheet, currPos, new Rectangle(0, 36, 16, 16), Color.White);

            } else
            {
                spriteBatch.Draw(blockSheet, currPos, new Rectangle(0, 18, 16, 16), Color.White);
            }
            spriteBatch.End();
        }
    }
}
