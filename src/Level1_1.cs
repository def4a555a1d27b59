/*
 * Sets up and draws level 1-1. The constructor marks the HUD as world 1, level 1. Load reads
 * World1-1.csv row by row and turns each comma-separated code into a block, enemy, zone, coin or
 * player on a 16-unit grid scaled by Constant.Scale. Placed objects go to ObjectController, the
 * player and flag are also stored on the owning Level, and some codes only record positions in
 * Constant. Draw layers two background halves, then the objects, then a castle, with the HUD on
 * top. NextLevel swaps the owning Level to an ExtraLevel and shows a transition screen.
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
    /// This class holds all the information required for the first level of Mario Bros.
    /// </summary>
    class Level1_1 : ILevelState
    {
        /// <summary>
        /// Load writes Player and Flag back onto this Level, and NextLevel replaces its
        /// currentLevel.
        /// </summary>
        private Level thisLevel; // a reference to the context in which this class exists to return game state to the start menu
        
        /// <summary>
        /// Initializes a new instance of the <see cref="Level1_1"/> class.
        /// </summary>
        /// <param name="level">The context in which Level1_1 exists. This allows it to change game states</param>
        public Level1_1(Level level)
        {
            // The HUD world and level are set here, not in Load, so they hold from the moment this
            // state is created.
            this.thisLevel = level;
            HudData.World = 1;
            HudData.Level = 1;
        }
        
        /// <summary>
        /// Method to load the level with all the required objects to play
        /// </summary>
        public void Load()
        {
            // The path is relative to the working directory.
            StreamReader reader = new StreamReader("World1-1.csv"); // open the csv file to read level data
            // This counts lines read; each line is one grid step further down.
            int y = 0; // track where the tile is on the grid
            HudData.Time = 400; // default time to 400 seconds for Mario to complete level
           
            // while we haven't reached the end of the file
            while (!reader.EndOfStream)
            {
                string row = reader.ReadLine(); // read a row of the data
                // Split keeps empty entries, so "bb,,bb" gives three cells: the middle one is air
                // and the second brick still lands in column 2.
                string[] commaSepObjects = row.Split(','); // split the row based on a comma
           
                // iterate through the objects left to right
                for (int x = 0; x < commaSepObjects.Length; x++)
                {
                    // For example, with Constant.Scale at 2.5 the cell at column 10, row 12 is
                    // placed at (10*16*2.5, 12*16*2.5) = (400, 480).
                    Vector2 currentBlockPosition = new Vector2(x * 16 * Constant.Scale, y * 16 * Constant.Scale);
                    IInteractiveObject currentBlock = null;

                    // Matching is exact and case-sensitive. Any code not listed, including
                    // ExtraLevel's rq, hz and ho, places nothing.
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
                        // q1, q2 and q3 differ only in the type number given to QuestionBlock; pb
                        // further down also gives type 2, the same as q2.
                        case "q1":
                            currentBlock = BlockFactory.MakeQuestionBlock(currentBlockPosition, 1);
                            break;
                        case "q2":
                            currentBlock = BlockFactory.MakeQuestionBlock(currentBlockPosition, 2);
                            break;
                        case "q3":
                            currentBlock = BlockFactory.MakeQuestionBlock(currentBlockPosition, 3);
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
                        // dt and rt build their zone objects directly rather than through
                        // BlockFactory.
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
                        // Only one of mm and mc takes effect per load, chosen by
                        // Constant.checkPoint, so the file can mark both spawn cells. If no
                        // matching cell exists, Player keeps whatever it held before this Load.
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
                            // The Koopa is raised 8 units before it is built; the amount stays
                            // fixed whatever Constant.Scale is.
                            currentBlockPosition.Y = currentBlockPosition.Y - 8;
                            currentBlock = new Koopa(currentBlockPosition);
                            break;
                        case "ge":
                            currentBlock = new Goomba(currentBlockPosition);
                            break;
                        case "hu":
                            // Apart from MarioPlayer, Hunter is the only object here built with
                            // the Level as well as a position.
                            currentBlock = new Hunter(currentBlockPosition, thisLevel);
                            break;
                        case "sc":
                            currentBlock = new StaticCoin(currentBlockPosition);
                            break;
                        case "fp":
                            currentBlock = new Flagpole(currentBlockPosition);
                            break;
                        case "ff":
                            // The flag is stored on Level and also added to ObjectController. If
                            // the file has two ff cells, both are added but Flag refers to the
                            // last one read.
                            this.thisLevel.Flag = BlockFactory.MakeFlag(currentBlockPosition);
                            currentBlock = this.thisLevel.Flag;
                            break;
                        case "dl":
                            // These position codes add nothing to ObjectController; a repeated
                            // code overwrites the earlier value in Constant.
                            Constant.DungeonLocation = currentBlockPosition;
                            break;
                        case "ps":
                            Constant.PipeSpawnLocation = currentBlockPosition;
                            break;
                        case "cz":
                            currentBlock = new CheckPointZone(currentBlockPosition);
                            break;
                        case "bo":
                            // Only X is kept. Draw adds it to the background and castle X
                            // positions, so moving this cell shifts all of that scenery.
                            Constant.BackgroundOffset = currentBlockPosition.X;
                            break;
                        case "ug":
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
            // Unlike ExtraLevel.Load, this does not call Camera.SetToVertical afterwards.
            reader.Close();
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
            // The else branch also covers a null spriteBatch, so the information screen is drawn
            // in that case too.
            if (!Constant.isInformationScreen && spriteBatch != null)
            {
                spriteBatch.Begin();
                // Each background half is stretched from its 1792x240 source to Resolution pixels
                // tall, keeping the aspect ratio. For example, with Resolution 480 the factor is
                // 2.0 and each half is 3584 wide. Its left edge is BackgroundOffset minus the
                // camera X, so it scrolls with the camera.
                spriteBatch.Draw(background1, new Rectangle((int)Constant.BackgroundOffset - Camera.XPosition, 0, (int)(1792 * (Constant.Resolution / 240.0)), Constant.Resolution), new Rectangle(0, 0, 1792, 240), Color.White);
                // The second half starts one scaled width to the right of the first, 3584 in the
                // example above, so the halves meet without a gap or overlap.
                spriteBatch.Draw(background2, new Rectangle((int)Constant.BackgroundOffset + (int)(1792 * (Constant.Resolution / 240.0)) - Camera.XPosition, 0, (int)(1792 * (Constant.Resolution / 240.0)), Constant.Resolution), new Rectangle(0, 0, 1792, 240), Color.White);
                // The batch is ended before the objects draw, because the shown block Draw methods
                // call Begin and End themselves. XNA throws if Begin is called on a batch that is
                // already begun.
                spriteBatch.End();
                ObjectController.Draw();
                GraphicManager.Draw();
                // The castle gets its own pass after the objects and GraphicManager, so it is
                // drawn over them.
                spriteBatch.Begin();
                // The castle's X offset and size use Constant.Scale while its Y is a fixed 381.
                // The backgrounds, by contrast, scale with Constant.Resolution.
                spriteBatch.Draw(castle, new Rectangle((int)Constant.BackgroundOffset + (int)(3271 * Constant.Scale) - Camera.XPosition, 381, (int)(41 * Constant.Scale), (int)(81 * Constant.Scale)), new Rectangle(0, 0, 41, 81), Color.White);
                spriteBatch.End();
            }
            else
            {
                InformationScreen.Draw();
            }
            // Drawn last, so the HUD covers everything in both branches.
            MarioHud.Draw();
        }

        public void NextLevel()
        {
            // Building the ExtraLevel switches the HUD to world 0 before the transition screen
            // appears. Its Load is not called here.
            this.thisLevel.currentLevel = new ExtraLevel(this.thisLevel);
            InformationScreen.NextLevel("Extra Level");
        }
    }
}
