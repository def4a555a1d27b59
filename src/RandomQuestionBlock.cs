/*
 * A solid block that, on its first bump, produces one randomly chosen outcome: a coin, a Goomba,
 * the block removing itself, or a power-up, 1-up or star object. Update draws a new number from 1
 * to 99 on every call, and BumpBlock uses whatever value the last Update left. Update also runs
 * the shine animation, a rise-and-fall bump motion and the spawned coin. Draw renders the coin
 * first, then either the shining frames or a single used look once the block is bumped.
 */
using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

namespace MarioSprint0
{
    public class RandomQuestionBlock : IBlock
    {
        const int blockSpriteHeight = 16;
        const int blockSpriteWidth = 16;
        private SpriteBatch spriteBatch;
        private Vector2 basePosition;
        /// <summary>
        /// Drawn position, offset from basePosition during the bump motion.
        /// </summary>
        private Vector2 currentPosition;
        private Vector2 itemPosition;
        private Texture2D blockSheet;
        private int spriteWidth;
        private int spriteHeight;
        private bool bumped = false;
        private bool apexReached = false;
        private bool bumping = false;
        /// <summary>
        /// Counts calls between shine frames; it runs only while the block is neither bumping nor
        /// bumped.
        /// </summary>
        int timer = 1;
        int currentFrame = 0;
        /// <summary>
        /// Calls left before another bump can play the sound again.
        /// </summary>
        int soundDelay = 0;
        /// <summary>
        /// Random value from 1 to 99 drawn by Update. It stays 0 until the first Update, and while
        /// it is 0 SpawnSelection matches no branch.
        /// </summary>
        int type;
        Random rand = new Random();
        IEnemy enemy;
        IDynamicObject item;
        Coin coin;
        bool coinActive = false;

        public bool Solid
        {
            get { return true; }
        }

        public bool IsBumping
        {
            get
            {
                return bumping;
            }
        }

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

        public int Width
        {
            get { return spriteWidth; }
        }

        public int Height
        {
            get { return spriteHeight; }
        }


        public RandomQuestionBlock(SpriteBatch givenBatch, Vector2 target, Texture2D givenSheet)
        {
            spriteBatch = givenBatch;
            basePosition = target;
            currentPosition = basePosition;
            blockSheet = givenSheet;
            spriteWidth = (int)(blockSpriteWidth * Constant.Scale);
            spriteHeight = (int)(blockSpriteHeight * Constant.Scale);
        }

        public void BumpBlock(bool isSmallMario)
        {
            // Plays the bump sound at most once per 5 Updates, including on bumps after the block
            // is used.
            if(soundDelay == 0)
            {
                SoundFactory.PlayBumpSound();
                soundDelay = 5;
            }

            // Nothing in this class sets bumped back to false, so later bumps only make the sound.
            if (!bumping && !bumped)
            {     
                bumped = true; //block will only release once
                SpawnSelection(isSmallMario);               
            }         
        }

        public void SpawnSelection(bool isSmallMario)
        {       
            // Ranges over 1 to 99: 1–23 coin, 24–46 Goomba, 47–69 removal, 70–79 power-up, 80–89
            // 1-up, 90–99 star. The first three outcomes each take 23 values and the rest take 10.
            if (type > 0 && type <= 23)
            {
                //coin block
                itemPosition.Y = basePosition.Y + 16;
                itemPosition.X = basePosition.X + 8;
                // This block keeps the coin and updates and draws it while coinActive; it is not
                // handed to ObjectController.
                coin = new Coin(itemPosition);
                coinActive = true;
                HudData.Coins++;
                HudData.Score += 100;
            }
            else if (type > 23 && type <= 46)
            {
                //goomba block
                itemPosition.X = currentPosition.X;
                // Placed 48 units above the block's drawn position.
                itemPosition.Y = currentPosition.Y - 48;
                enemy = new Goomba(itemPosition);
                ObjectController.Add(enemy);
            }
            else if (type > 46 && type <= 69)
            {
                //break
                ObjectController.Remove(this);
            }
            else if (type > 69 && type <= 79)
            {
                //powerup block
                itemPosition.X = currentPosition.X;
                itemPosition.Y = currentPosition.Y - 48;
                // The second argument is false when Mario is small and true otherwise.
                if(isSmallMario)
                    item = new PowerUp(itemPosition, false);
                else if(!isSmallMario)
                    item = new PowerUp(itemPosition, true);
            }
            else if (type > 79 && type <= 89)
            {
                //1-up block
                itemPosition.X = currentPosition.X;
                itemPosition.Y = currentPosition.Y - 48;
                item = new OneUp(itemPosition);
            }
            else if (type > 89 && type <= 99)
            {
                //star block
                itemPosition.X = currentPosition.X;
                itemPosition.Y = currentPosition.Y - 48;
                item = new Star(itemPosition);
            }

        }
        public void Update()
        {
            //type selection
            type = rand.Next(1, 100);

            //bump sequence
            if (bumping && !bumped)
            {
                // The motion rises 1 per call to 10 above base, spends one call marking the apex,
                // and falls 1 per call back to base. One final call clears bumping and sets
                // bumped, for 22 calls in all.
                if(currentPosition.Y > basePosition.Y - 10 && !apexReached)
                {
                    currentPosition.Y -= 1;
                }
                else if(currentPosition.Y == basePosition.Y - 10 && !apexReached)
                {
                    apexReached = true;
                }
                else if (currentPosition.Y < basePosition.Y && apexReached)
                {
                    currentPosition.Y += 1;
                }
                else if (currentPosition.Y == basePosition.Y && apexReached)
                {
                    apexReached = false;
                    bumping = false;
                    bumped = true;
                }
            }

            if(soundDelay > 0)
            {
                soundDelay--;
            }

            //animation to make the block shine when not bumping
            if(!bumping && !bumped && timer == 8)
            {
                // The timer reaches 8 and restarts at 0 without incrementing. The first shine
                // frame lasts 8 calls and each later one lasts 9, with currentFrame cycling 0, 1,
                // 2.
                timer = 0;
                currentFrame++;
                if(currentFrame > 2)
                {
                    currentFrame = 0;
                }
            }
            else if(!bumping && !bumped)
            {
                timer++;
            }

            //updates coin if spawned
            if(coinActive)
                coin.Update();
            

        }

        public void Draw()
        {
            Rectangle destinationRectangle = new Rectangle((int)currentPosition.X - Camera.XPosition, (int)currentPosition.Y - Camera.YPosition, spriteWidth, spriteHeight);
            // The coin is drawn before the block's own batch begins.
            if(coinActive)
                coin.Draw();

            spriteBatch.Begin();
            if (bumped || bumping)
            {
                spriteBatch.Draw(blockSheet, destinationRectangle, new Rectangle(0, 36, 16, 16), Color.White);
            }
            else
            {               
                // Shine frames sit side by side, 16 sheet pixels apart, indexed by currentFrame.
                spriteBatch.Draw(blockSheet, destinationRectangle, new Rectangle(16 * currentFrame, 0, 16 , 16), Color.White);
            }
            spriteBatch.End();
        }

        public void ResetBlock()
        {

        }
    }
}
