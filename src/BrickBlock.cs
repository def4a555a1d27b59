/**
 * Description: BrickBlock class is used to create the BrickBlock object used in the game.
 * Assumptions: Brick blocks can be shattered or bumped if left unshattered.
 *              Brick blocks are solid objects.
*/

namespace MarioSprint0
{
    using System.Collections.Generic;
    using System.Linq;
    using Microsoft.Xna.Framework;
    using Microsoft.Xna.Framework.Audio;
    using Microsoft.Xna.Framework.Content;
    using Microsoft.Xna.Framework.GamerServices;
    using Microsoft.Xna.Framework.Graphics;
    using Microsoft.Xna.Framework.Input;

    /// <summary>
    /// A breakable brick. Small Mario bumps it; big Mario shatters it into four shards.
    /// </summary>
    public class BrickBlock : IBlock, IStaticObject
    {
        // final blocksprite dimensions regardless of scale
        private const int blockSpriteHeight = 16;
        private const int blockSpriteWidth = 16;

        // data fields
        private SpriteBatch spriteBatch;
        private Vector2 basePosition;
        private Vector2 currentPosition;
        private Texture2D blockSheet;
        private Shard topLeft;
        private Shard topRight;
        private Shard bottomLeft;
        private Shard bottomRight;
        private int spriteWidth;
        private int spriteHeight;

        public bool Solid
        {
            get { return isSolid; }
        }

        public bool IsBumping
        {
            // A shattered block still counts as bumping while it rises, so collision code treats
            // it as moving.
            get { return bumping || shattered; }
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

        // default behavior data
        private bool apexReached = false;
        private bool bumping = false;
        private bool shattered = false;
        /// <summary>
        /// Cleared on shatter so Mario can pass through the space at once.
        /// </summary>
        private bool isSolid = true;

        /// <summary>
        /// Initializes a new instance of the <see cref="BrickBlock"/> class.
        /// Create a Brick Block
        /// </summary>
        /// <param name="givenBatch">Spritebatch</param>
        /// <param name="target">position</param>
        /// <param name="givenSheet">the blocksheet for final product</param>
        public BrickBlock(SpriteBatch givenBatch, Vector2 target, Texture2D givenSheet)
        {
            this.spriteBatch = givenBatch;
            this.basePosition = target;
            this.currentPosition = this.basePosition;
            this.blockSheet = givenSheet;
            // Width and height are fixed at construction; a later change to Constant.Scale does
            // not affect bricks already made.
            this.spriteWidth = (int)(16 * Constant.Scale);
            this.spriteHeight = (int)(16 * Constant.Scale);
        }

        /// <summary>
        /// Method to be called upon a collision from the bottom of the block.
        /// Method can take argument of big or small mario, big marios shatter the block.
        /// </summary>
        /// <param name="isSmallMario">Check to see if mario is small or big</param>
        public void BumpBlock(bool isSmallMario)
        {
            // The shatter check runs first, so big Mario never also gets the bump sound.
            if (!isSmallMario && !shattered)
            {
                shattered = true;
                SoundFactory.PlayBreakSound();
                ShatterBlock(); // on to the shatter block program!
            }

            // A bump while already bumping restarts nothing; the flag is simply set again.
            if (!shattered)
            {
                bumping = true;
                SoundFactory.PlayBumpSound();
            }
        }

        /// <summary>
        /// Returns the block state to its original form and position in preparation for shattering.
        /// </summary>
        public void ResetBlock()
        {
            bumping = false;
            shattered = false;
            currentPosition = basePosition;
            apexReached = false;
        }

        /// <summary>
        /// Update the position of the block when the object is bumping
        /// </summary>
        public void Update()
        {
            if (bumping || shattered)
            {
                // Rises 1 pixel a frame to 10 above the base, then falls back. The exact equality
                // checks rely on whole-pixel steps from a whole-number start.
                if (this.currentPosition.Y > this.basePosition.Y - 10 && this.apexReached == false)
                {
                    this.currentPosition.Y -= 1;
                }
                else if (this.currentPosition.Y == this.basePosition.Y - 10 && this.apexReached == false)
                {
                    this.apexReached = true;

                    if (shattered)
                    {
                        // A shattered brick is removed at the top of its rise.
                        ObjectController.Remove(this);
                    }
                }
                else if (this.currentPosition.Y < this.basePosition.Y && this.apexReached == true)
                {
                    this.currentPosition.Y += 1;
                }
                else if (this.currentPosition.Y == this.basePosition.Y && this.apexReached == true)
                {
                    this.apexReached = false;
                    this.bumping = false;
                }
            }

            // The shards are added on every update while the flag stays set.
            if (shattered)
            {
                ObjectController.Add(topLeft);
                ObjectController.Add(topRight);
                ObjectController.Add(bottomLeft);
                ObjectController.Add(bottomRight);
            }
        }

        /// <summary>
        /// Method to draw the block onto the screen
        /// </summary>
        public void Draw()
        {
            // final drawing program
            Rectangle finalResult = new Rectangle((int)currentPosition.X - Camera.XPosition, (int)currentPosition.Y - Camera.YPosition, Width, Height); // width and height of final object
            spriteBatch.Begin();
            
            if (!shattered)
            {
                // The brick sprite is the 16x16 cell at (0,18) on the block sheet.
                spriteBatch.Draw(blockSheet, finalResult, new Rectangle(0, 18, 16, 16), Color.White); 
            }

            spriteBatch.End();
        }

        /// <summary>
        /// Method to share the same shatter block program, only for BrickBlock.
        /// </summary>
        public void ShatterBlock()
        {
            // 50 points are given here, so a call outside BumpBlock also scores.
            shattered = true;
            isSolid = false;
            HudData.Score += 50;

            currentPosition = basePosition;
            // The shards split the brick into quarters 8 unscaled pixels apart; the offsets are
            // not scaled.
            topLeft = BlockFactory.MakeTopLeftShard(currentPosition);

            currentPosition.X += 8;
            topRight = BlockFactory.MakeTopRightShard(currentPosition);

            currentPosition.Y += 8;
            bottomRight = BlockFactory.MakeBottomRightShard(currentPosition);

            currentPosition.X -= 8;
            bottomLeft = BlockFactory.MakeBottomLeftShard(currentPosition);
            // currentPosition is reset because it was used as a scratch cursor for the shards.
            currentPosition = basePosition;
        }
    }
}
