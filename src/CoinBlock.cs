/**
 * Description: CoinBlock class is used to create the CoinBlock object used in the game.
 * Assumptions: The CoinBlock is handled similarly to a Question Block, but is bumpable only 8 times.
*/

namespace MarioSprint0
{
    using System.Linq;
    using Microsoft.Xna.Framework;
    using Microsoft.Xna.Framework.Audio;
    using Microsoft.Xna.Framework.Content;
    using Microsoft.Xna.Framework.GamerServices;
    using Microsoft.Xna.Framework.Graphics;
    using Microsoft.Xna.Framework.Input;

    /// <summary>
    /// A multi-coin brick that gives up to 8 coins, one per full bump, then shows as used.
    /// </summary>
    public class CoinBlock : IBlock, IStaticObject
    {
        // final blocksprite dimensions regardless of scale
        private const int blockSpriteHeight = 16;
        private const int blockSpriteWidth = 16;

        // data fields
        private bool coinActive;
        private SpriteBatch spriteBatch;
        private Vector2 basePosition;
        private Vector2 currentPosition;
        private Vector2 coinPosition;
        private Texture2D blockSheet;
        private Coin coin;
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

        // default behavior data
        private bool bumped = false; // initially, the coin blocks are not bumped and still give coins
        private bool apexReached = false;
        private bool bumping = false;
        /// <summary>
        /// Counts down one per accepted bump; at 0 the block stops paying out.
        /// </summary>
        private int bumpCount = 8; // can only give 8 coins
        private int soundDelay = 0;

        /// <summary>
        /// Initializes a new instance of the <see cref="CoinBlock"/> class.
        /// Create a CoinBlock
        /// </summary>
        /// <param name="givenBatch">Spritebatch</param>
        /// <param name="target">position</param>
        /// <param name="givenSheet">the blocksheet for final product</param>
        public CoinBlock(SpriteBatch givenBatch, Vector2 target, Texture2D givenSheet)
        {
            this.spriteBatch = givenBatch;
            this.basePosition = target;
            this.blockSheet = givenSheet;
            // The coin starts 10 pixels above and 12 to the right of the block, unscaled.
            this.coinPosition.Y = this.basePosition.Y - 10;
            this.coinPosition.X = this.basePosition.X + 12;
            this.coin = new Coin(coinPosition);
            this.currentPosition = this.basePosition;
            this.spriteWidth = (int)(16 * Constant.Scale);
            this.spriteHeight = (int)(16 * Constant.Scale);
        }

        /// <summary>
        /// Method to be called upon a collision from the bottom of the block.
        /// Can accept a value for mario size, but does nothing with it as it is exclusive to QuestionBlock.
        /// </summary>
        /// <param name="isSmallMario">Size of mario</param>
        public void BumpBlock(bool isSmallMario)
        {
            if (soundDelay == 0)
            {
                SoundFactory.PlayBumpSound();
                // Limits the bump sound to once every 5 frames when hits come quickly.
                soundDelay = 5;
            }

            // A hit during a bump animation pays nothing, so one bump gives at most one coin.
            if (!bumping && !bumped)
            {
                bumping = true;
                this.bumpCount--;
                HudData.Score += 100;
                HudData.Coins++;
            }

            // no coins left
            if (this.bumpCount == 0)
            {
                this.bumped = true;
            }
        }

        /// <summary>
        /// Returns the block state to its original form and position in preparation for QuestionBlock use.
        /// </summary>
        public void ResetBlock()
        {
            this.bumped = false;
            this.bumping = false;
            this.bumpCount = 8;
            this.currentPosition = this.basePosition;
            this.apexReached = false;
            this.coinActive = false;
        }

        /// <summary>
        /// Update the position of the block when the object is bumping
        /// </summary>
        public void Update()
        {
            // here is the block moving and bumping program
            if (this.bumping)
            {
                if (this.currentPosition.Y > this.basePosition.Y - 10 && this.apexReached == false)
                {
                    this.currentPosition.Y -= 1;
                }
                else if (this.currentPosition.Y == this.basePosition.Y - 10 && this.apexReached == false)
                {
                    this.apexReached = true;
                }
                else if (this.currentPosition.Y < this.basePosition.Y && this.apexReached == true)
                {
                    this.currentPosition.Y += 1;
                }
                else if (this.currentPosition.Y == this.basePosition.Y && this.apexReached == true)
                {
                    this.apexReached = false;
                    this.bumping = false;
                    // A fresh coin is made for the next bump so the animation starts again from
                    // the top.
                    this.coin = new Coin(coinPosition);
                }
            }

            // coin animation
            if (this.coinActive)
            {
                this.coin.Update();
            }

            if (this.soundDelay > 0)
            {
                this.soundDelay--;
            }
        }

        /// <summary>
        /// Method to draw the block onto the screen
        /// </summary>
        public void Draw()
        {
            // final drawing program
            Rectangle finalResult = new Rectangle((int)currentPosition.X - Camera.XPosition, (int)currentPosition.Y - Camera.YPosition, this.Width, this.Height); // width and height of final object
            
            // only animate coin while a bump pays one out
            if (this.bumping)
            {
                this.coin.Draw();
                this.coinActive = true;
            }
            else
            {
                this.coinActive = false;
            }

            spriteBatch.Begin();

            if (this.bumped) // block will no longer give out coins
            {
                // The used look is the cell at (0,36); while coins remain it looks like a brick,
                // at (0,18).
                spriteBatch.Draw(blockSheet, finalResult, new Rectangle(0, 36, 16, 16), Color.White); 
            }
            else // block spawns coins
            {
                spriteBatch.Draw(blockSheet, finalResult, new Rectangle(0, 18, 16, 16), Color.White);
            }

            spriteBatch.End();
        }
    }
}
