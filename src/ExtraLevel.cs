/*
 * Sets up and draws the extra level. The constructor points the HUD at world 0, level 1, and Load
 * turns each cell of ExtraWorld.csv into an object placed on a 16-unit grid scaled by
 * Constant.Scale. Objects are added to ObjectController, the player and flag are also stored on
 * the owning Level, and a few codes only record a position in Constant. Draw shows either those
 * objects or the information screen, with the HUD drawn over both. NextLevel calls the win screen
 * instead of swapping the Level's state.
 */
namespace MarioSprint0
{
    using System;
    using System.IO;
    using Microsoft.Xna.Framework;
    using Microsoft.Xna.Framework.Audio;
    using Microsoft.Xna.Framework.Content;
    using Microsoft.Xna.Framework.GamerServices;
    using Microsoft.Xna.Framework.Graphics;
    using Microsoft.Xna.Framework.Input;

    /// <summary>
    /// This class holds all the information required for the extra level of Mario Bros.
    /// </summary>
    class ExtraLevel : ILevelState
    {
        /// <summary>
        /// Load also fills in this Level's Player and Flag.
        /// </summary>
        private Level thisLevel; // a reference to the context in which this class exists to return game state to the start menu
        
        /// <summary>
        /// Initializes a new instance of the <see cref="ExtraLevel"/> class.
        /// </summary>
        /// <param name="level">The context in which ExtraLevel exists. This allows it to change game states</param>
        public ExtraLevel(Level level)
        {
            // The HUD values change as soon as the object is built, which happens in
            // Level1_1.NextLevel before any Load.
            this.thisLevel = level;
            HudData.World = 0;
            HudData.Level = 1;
        }
        
        /// <summary>
        /// Method to load the level with all the required objects to play
        /// </summary>
        public void Load()
        {
            // The path is relative to the working directory, so the file must sit beside the
            // executable.
            StreamReader reader = new StreamReader("ExtraWorld.csv"); // open the csv file to read level data
            // The row index goes up once per line read, so the first line is row 0 at the top of
            // the level.
            int y = 0; // track where the tile is on the grid
            HudData.Time = 400; // default time to 400 seconds for Mario to complete level
           
            // while we haven't reached the end of the file
            while (!reader.EndOfStream)
            {
                string row = reader.ReadLine(); // read a row of the data
                // Cells are compared exactly, with no trimming or case folding, so " sb" or "SB"
                // matches nothing and leaves air. Empty cells from doubled or trailing commas are
                // skipped in the same way.
                string[] commaSepObjects = row.Split(','); // split the row based on a comma
           
                // iterate through the objects left to right
                for (int x = 0; x < commaSepObjects.Length; x++)
                {
                    // Grid indices become world coordinates; for example, with Constant.Scale at 2
                    // the cell at x = 3, y = 5 lands at (3*16*2, 5*16*2) = (96, 160).
                    Vector2 currentBlockPosition = new Vector2(x * 16 * Constant.Scale, y * 16 * Constant.Scale);
                    // This stays null for air, for unknown codes, and for codes that only store a
                    // value, so nothing is added for them below.
                    IInteractiveObject currentBlock = null;

                    switch (commaSepObjects[x])
                    {
                        case "sb":
                            currentBlock = BlockFactory.MakeStairBlock(currentBlockPosition, false);
                            break;
                        case "ib":
                            currentBlock = BlockFactory.MakeFireBlock(currentBlockPosition);
                            break;
                        case "vb":
                            currentBlock = BlockFactory.MakeVanishingBlock(currentBlockPosition);
                            break;
                        case "eb":
                            currentBlock = BlockFactory.MakeElevatingBlock(currentBlockPosition);
                            break;
                        case "sd":
                            currentBlock = BlockFactory.MakeStairBlock(currentBlockPosition, true);
                            break;
                        // The rq, hz and ho cases exist here but not in Level1_1, and this switch
                        // has no q1, q2 or q3 cases, so those question-block codes place nothing
                        // in this level.
                        case "rq":
                            currentBlock = BlockFactory.MakeRandomQuestionBlock(currentBlockPosition);
                            break;
                        case "bb":
                            currentBlock = BlockFactory.MakeBrickBlock(currentBlockPosition);
                            break;
                        case "fb":
                            currentBlock = BlockFactory.MakeFloorBlock(currentBlockPosition, false);
                            break;
                        case "fd":
                            currentBlock = BlockFactory.MakeFloorBlock(currentBlockPosition, true);
                            break;
                        case "hb":
                            currentBlock = BlockFactory.MakeHiddenBlock(currentBlockPosition);
                            break;
                        case "cb":
                            currentBlock = BlockFactory.MakeCoinBlock(currentBlockPosition);
                            break;
                        case "tb":
                            currentBlock = BlockFactory.MakeStarBlock(currentBlockPosition);
                            break;
                        case "pb":
                            currentBlock = BlockFactory.MakeQuestionBlock(currentBlockPosition, 2);
                            break;
                        case "sp":
                            currentBlock = BlockFactory.MakeShortPipe(currentBlockPosition);
                            break;
                        case "mp":
                            currentBlock = BlockFactory.MakeMediumPipe(currentBlockPosition);
                            break;
                        case "tp":
                            currentBlock = BlockFactory.MakeTallPipe(currentBlockPosition);
                            break;
                        case "dt":
                            currentBlock = new DownPipeZone(currentBlockPosition);
                            break;
                        case "rt":
                            currentBlock = new RightPipeZone(currentBlockPosition);
                            break;
                        case "dp":
                            currentBlock = BlockFactory.MakeSidePipe(currentBlockPosition);
                            break;
                        case "cp":
                            currentBlock = BlockFactory.MakeCenterPipe(currentBlockPosition);
                            break;
                        case "wb":
                            currentBlock = BlockFactory.MakeWinBlock(currentBlockPosition);
                            break;
                        // Only one of mm and mc yields a player, chosen by Constant.checkPoint.
                        // Several matching cells would each create and add a player, with Player
                        // left as the last one read. With no matching cell, Player is not assigned
                        // by this Load.
                        case "mm":
                            if (!Constant.checkPoint)
                            {
                                this.thisLevel.Player = new MarioPlayer(currentBlockPosition, this.thisLevel);
                                currentBlock = this.thisLevel.Player;
                            }

                            break;
                        case "mc":
                            if (Constant.checkPoint)
                            {
                                this.thisLevel.Player = new MarioPlayer(currentBlockPosition, this.thisLevel);
                                currentBlock = this.thisLevel.Player;
                            }

                            break;
                        case "ke":
                            // The Koopa is lifted 8 units before it is built; this shift is fixed
                            // and is not multiplied by Constant.Scale.
                            currentBlockPosition.Y = currentBlockPosition.Y - 8;
                            currentBlock = new Koopa(currentBlockPosition);
                            break;
                        case "ge":
                            currentBlock = new Goomba(currentBlockPosition);
                            break;
                        case "hu":
                            currentBlock = new Hunter(currentBlockPosition, thisLevel);
                            break;
                        case "hz":
                            currentBlock = new HunterCollideZone(currentBlockPosition);
                            break;
                        case "sc":
                            currentBlock = new StaticCoin(currentBlockPosition);
                            break;
                        case "fp":
                            currentBlock = new Flagpole(currentBlockPosition);
                            break;
                        case "ff":
                            // The flag is kept on Level as well as being added to ObjectController
                            // like the other objects.
                            this.thisLevel.Flag = BlockFactory.MakeFlag(currentBlockPosition);
                            currentBlock = this.thisLevel.Flag;
                            break;
                        case "dl":
                            // The dl, ps, bo and ho codes add no object; each stores this cell's
                            // position, or one coordinate of it, in Constant. A later cell with
                            // the same code overwrites the earlier value.
                            Constant.DungeonLocation = currentBlockPosition;
                            break;
                        case "ps":
                            Constant.PipeSpawnLocation = currentBlockPosition;
                            break;
                        case "cz":
                            currentBlock = new CheckPointZone(currentBlockPosition);
                            break;
                        case "bo":
                            Constant.BackgroundOffset = currentBlockPosition.X;
                            break;
                        case "ho":
                            Constant.HeightOffset = currentBlockPosition.Y;
                            break;
                        case "ug":
                            // The four crawler codes differ only in the CrawlerSide passed in.
                            currentBlock = new WallCrawler(CrawlerSide.TOP, currentBlockPosition);
                            break;
                        case "dg":
                            currentBlock = new WallCrawler(CrawlerSide.BOTTOM, currentBlockPosition);
                            break;
                        case "lg":
                            currentBlock = new WallCrawler(CrawlerSide.LEFT, currentBlockPosition);
                            break;
                        case "rg":
                            currentBlock = new WallCrawler(CrawlerSide.RIGHT, currentBlockPosition);
                            break;
                    }

                    if (currentBlock != null)
                    {
                        ObjectController.Add(currentBlock);
                    }

                    // do nothing for air
                }

                y++;
            }
            // The reader is closed only after the last row, so the whole file is consumed in one
            // Load.
            reader.Close();
            // This call comes after every object is in place; Level1_1.Load does not make it.
            Camera.SetToVertical();
        }
        
        /// <summary>
        /// Draw the level and objects onto the screen.
        /// </summary>
        /// <param name="spriteBatch">Supplied through Level</param>
        /// <param name="background1">Supplied through Level</param>
        /// <param name="background2">Supplied through Level</param>
        /// <param name="castle">Supplied through Level</param>
        public void Draw(SpriteBatch spriteBatch, Texture2D background1, Texture2D background2, Texture2D castle)
        {
            // The else branch also runs when spriteBatch is null, even with no information screen
            // up. This level ignores the background and castle textures it is passed.
            if (!Constant.isInformationScreen && spriteBatch != null)
            {
                ObjectController.Draw();
                GraphicManager.Draw();
            }
            else
            {
                InformationScreen.Draw();
            }
            // Because this sits outside the if, the HUD is drawn over the level and over the
            // information screen alike.
            MarioHud.Draw();
        }

        public void NextLevel()
        {
            // Unlike Level1_1.NextLevel, this leaves thisLevel.currentLevel as it is and goes to
            // InformationScreen.Win.
            InformationScreen.Win();
        }
    }
}
