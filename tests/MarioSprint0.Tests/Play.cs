using System;
using System.IO;
using System.Reflection;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace MarioSprint0.Tests
{
    /// <summary>
    /// Starts the game as Program does and steps it frame by frame. The game keeps its state in
    /// statics, so each start puts back the values a fresh process begins with.
    /// </summary>
    static class Play
    {
        public const int Tile = 48;

        /// <summary>
        /// A new game, run past the 120-frame lives screen into level 1-1.
        /// </summary>
        public static Game1 Start()
        {
            Directory.SetCurrentDirectory(AppContext.BaseDirectory);
            Constant.isInformationScreen = true;
            Constant.MarioLives = 3;
            Constant.checkPoint = false;
            Constant.FireballCount = 0;
            Constant.HeightOffset = 0;
            HudData.Score = 0;
            HudData.Coins = 0;
            LevelPauseState.SetAllUpdateState();
            Game1 game = new Game1();
            game.IsFixedTimeStep = false;
            game.RunOneFrame();
            InformationScreen.NextLevel("World 1-1");
            Frames(game, Constant.InformationScreenDuration + 1);
            return game;
        }

        public static Level Level(Game1 game)
        {
            return (Level)typeof(Game1).GetField("level", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(game);
        }

        public static void Frames(Game1 game, int count)
        {
            for (int i = 0; i < count; i++)
            {
                game.RunOneFrame();
            }
        }

        /// <summary>
        /// Runs the command every frame, as the keyboard does while a key is held.
        /// </summary>
        public static void Hold(Game1 game, ICommand command, int count)
        {
            for (int i = 0; i < count; i++)
            {
                command.Execute();
                game.RunOneFrame();
            }
        }
    }
}
