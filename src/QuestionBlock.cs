using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;

namespace MarioSprint0
{
    // Class for the sprite and behavior of Question Blocks
    public class QuestionBlock : IBlock
    {

        // The type of block this would be for the scoreboard
        private int type;
        private const int blockSpriteHeight = 16;
        private const int blockSpriteWidth = 16;

        SpriteBatch spriteBatch;

        //Positions
        Vector2 basePosition;
        Vector2 currentPosition;
        Vector2 itemPosition;

        Texture2D blockSheet;

        private int spriteWidth;
        private int spriteHeight;

        //Block States
        bool bumped = false;
        bool apexReached = false;
        bool bumping = false;
        bool itemActive = false;
        //timer and spritecounter for animation
        int timer = 1;
        int currentFrame = 0;

        // Item on block
        IDynamicObject item;
        Coin coin;

        public bool Solid { get { return true; } }

        // Bool in regards to whether or not the block is currently being bumped
        public bool IsBumping { get { return bumping && !bumped; } }

        // 2D Position Vector
        public Vector2 Position { get { return basePosition; } set { basePosition = value; } }

        // Width of the block
        public int Width { get { return spriteWidth; } }

        // Height of the block
        public int Height { get { return spriteHeight; } }

        int soundDelay = 0;

        // Constructor of a Question Block
        public QuestionBlock(SpriteBatch givenBatch, Vector2 target, Texture2D givenSheet, int givenType)
        {
            spriteBatch = givenBatch;
            basePosition = target;
            currentPosition = basePosition;
            blockSheet = givenSheet;
            //type of 1 goes for coins
            type = givenType;

            // Stores the sprite width and height into a member variable of this class
            spriteWidth = ((int)(blockSpriteWidth * Constant.Scale));
            spriteHeight = ((int)(blockSpriteHeight * Constant.Scale));
            // Type 1 builds its coin here; types 2 and 3 wait for the bump, and the power-up
            // depends on Mario's size at that moment.
            if (type == 1) // coin
            {
                // The coin position uses the unscaled block height and half of it as offsets.
                itemPosition.Y = basePosition.Y + blockSpriteHeight;
                itemPosition.X = basePosition.X + blockSpriteHeight / 2;
                coin = new Coin(itemPosition);
            }
            else if (type == 2) // powerup
            {
                itemPosition.X = currentPosition.X;
                itemPosition.Y = currentPosition.Y - (blockSpriteHeight * 3);
            }

            else if (type == 3)
            {
                itemPosition.X = currentPosition.X;
                itemPosition.Y = currentPosition.Y - (blockSpriteHeight * 3);
            }
        }

        public void BumpBlock(bool isSmallMario)
        {
            // Bumps inside the five-update cooldown make no sound, so repeated bumps on
            // consecutive frames give only one bump sound.
            if (soundDelay == 0)
            {
                SoundFactory.PlayBumpSound();
                soundDelay = 5;
            }

            // Coins and score are awarded only on the first bump; once bumping or bumped is set,
            // further bumps give nothing.
            if (type == 1 && !bumped && !bumping)
            {
                HudData.Coins++;
                HudData.Score += 100;
            }
            if (type == 2 && !bumped && !bumping)
            {
                if (isSmallMario)
                {
                    item = new PowerUp(itemPosition, false);
                }
                else if (!isSmallMario)
                {
                    item = new PowerUp(itemPosition, true);
                }
            }
            if (type == 3 && !bumped && !bumping)
            {
                item = new OneUp(itemPosition);
            }
            if (!bumping)
            {
                bumping = true;

            }

        }

        /// <summary>
        /// Clears the bump state so the block can be bumped and pay out again.
        /// </summary>
        public void ResetBlock()
        {
            bumped = false;
            bumping = false;
            currentPosition = basePosition;
            apexReached = false;
        }

        // Handles the update of each given frame pertaining to the question block
        public void Update()
        {
            //Bumping Animation
            //Bump complete
            if (bumping && !bumped)
            {
                // The rise and fall use exact equality at 10 pixels above base, which holds
                // because the position moves by whole steps of 1 from a base that starts at whole
                // pixels.
                if (currentPosition.Y > basePosition.Y - 10 && !apexReached)
                {
                    currentPosition.Y -= 1;
                }
                else if (currentPosition.Y == basePosition.Y - 10 && !apexReached)
                {
                    apexReached = true;
                    // The item appears at the top of the bump, not when the bump starts.
                    itemActive = true;
                }
                else if (currentPosition.Y < basePosition.Y && apexReached)
                {
                    currentPosition.Y += 1;
                }
                else if (currentPosition.Y == basePosition.Y && apexReached)
                {
                    apexReached = false;
                    bumping = false;
                    // Once bumped is set, IsBumping stays false and the block keeps its used
                    // sprite until ResetBlock.
                    bumped = true;
                }
            }

            if (soundDelay > 0)
            {
                soundDelay--;
            }

            // Update the spinning item block
            // The sprite will stop spinning if it's been bumped or is currently being bumped
            if (!bumping && !bumped)
            {
                // Cycles frames 0, 1 and 2, advancing when timer reaches 8 and then restarting it
                // at 0.
                if (timer == 8)
                {
                    timer = 0;
                    currentFrame++;
                    if (currentFrame > 2)
                    {
                        currentFrame = 0;
                    }
                }
                else
                {
                    timer++;
                }
            }

            // Update collectable item when block is bumped
            if (itemActive)
            {
                if (type == 1) // coin
                {
                    coin.Update();
                }
            }

        }

        //Draws the block and item if needed
        public void Draw()
        {

            Rectangle destRect = new Rectangle((int)currentPosition.X - Camera.XPosition, (int)currentPosition.Y - Camera.YPosition, spriteWidth, spriteHeight);

            // The coin is drawn before the block, so the block is drawn over it where they
            // overlap.
            if (itemActive && type == 1) // coin
            {
                coin.Draw();
            }

            spriteBatch.Begin();

            if (bumped || bumping)
            {
                // The used-block sprite is the 16 by 16 cell at row 36 of the sheet.
                spriteBatch.Draw(blockSheet, destRect, new Rectangle(0, 36, blockSpriteWidth, blockSpriteHeight), Color.White);
            }
            else
            {
                spriteBatch.Draw(blockSheet, destRect, new Rectangle(blockSpriteWidth * currentFrame, 0, blockSpriteWidth, blockSpriteHeight), Color.White);
            }
            spriteBatch.End();

        }
    }
}
