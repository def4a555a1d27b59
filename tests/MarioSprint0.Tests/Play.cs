using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Microsoft.Xna.Framework;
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

        private static Game1 game;

        /// <summary>
        /// The one game of this process (the factories fill static maps once), given a new Level
        /// joined up as Game1.Initialize does and run past the 120-frame lives screen into 1-1.
        /// </summary>
        public static Game1 Start()
        {
            Join();
            for (int i = 0; i < Constant.InformationScreenDuration + 2; i++)
            {
                game.RunOneFrame();
            }
            return game;
        }

        /// <summary>
        /// The game given a new Level joined up as Game1.Initialize does, on its first lives
        /// screen.
        /// </summary>
        public static Game1 Join()
        {
            Ready();
            Constant.isInformationScreen = true;
            Constant.MarioLives = 3;
            Constant.checkPoint = false;
            Constant.FireballCount = 0;
            Constant.HeightOffset = 0;
            HudData.Score = 0;
            HudData.Coins = 0;
            LevelPauseState.SetAllUpdateState();
            InformationScreen.NextLevel("World 1-1");
            SoundFactory.ResetHurryUp();
            Level level = new Level();
            typeof(Game1).GetField("level", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(game, level);
            ObjectController.Initialize(level);
            level.Load();
            ControllerCommandHandler.Initialize(game, level);
            Camera.Initialize();
            return game;
        }

        /// <summary>
        /// The game's level once the game is initialized, for tests that build objects directly.
        /// </summary>
        public static Level Ready()
        {
            if (game == null)
            {
                Directory.SetCurrentDirectory(AppContext.BaseDirectory);
                game = new Game1();
                game.IsFixedTimeStep = false;
                game.RunOneFrame();
            }
            return Level(game);
        }

        public static Level Level(Game1 game)
        {
            return (Level)typeof(Game1).GetField("level", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(game);
        }

        public static MarioPlayer Mario(Game1 game)
        {
            return (MarioPlayer)Level(game).Player;
        }

        /// <summary>
        /// Every object the controller holds, whatever its list.
        /// </summary>
        public static List<IInteractiveObject> Objects()
        {
            List<IInteractiveObject> all = new List<IInteractiveObject>();
            foreach (string name in new[] { "dynamicList", "staticList", "noCollideList" })
            {
                all.AddRange(((IEnumerable)typeof(ObjectController).GetField(name, BindingFlags.NonPublic | BindingFlags.Static).GetValue(null)).Cast<IInteractiveObject>());
            }
            return all;
        }

        /// <summary>
        /// Gives the player a mushroom, and a fire flower after it when fire is asked for, each
        /// made where the player stands.
        /// </summary>
        public static void PowerUp(Game1 game, bool fire)
        {
            new PowerUp(Level(game).Player.Position, false);
            Frames(game, 60);
            if (fire)
            {
                new PowerUp(Level(game).Player.Position, true);
                Frames(game, 60);
            }
        }

        public static int ScoreGraphics()
        {
            return ((IEnumerable)typeof(GraphicManager).GetField("spriteList", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null)).OfType<ScoreGraphic>().Count();
        }

        public static void Frames(Game1 game, int count)
        {
            for (int i = 0; i < count; i++)
            {
                Step(game);
            }
        }

        /// <summary>
        /// A running jump to the right: Up held for the first 12 frames and Right throughout, for
        /// at most the given frames or until the condition holds.
        /// </summary>
        public static void JumpRight(Game1 game, int frames, Func<bool> until)
        {
            Level level = Level(game);
            for (int i = 0; i < frames && !until(); i++)
            {
                if (i < 12)
                {
                    new SetJumpingMarioCommand(level).Execute();
                }
                Hold(game, new SetMarioRightCommand(level), 1);
            }
        }

        /// <summary>
        /// One frame of the game's update; drawing is left out to keep the tests quick.
        /// </summary>
        public static void Step(Game1 game)
        {
            game.SuppressDraw();
            game.RunOneFrame();
        }

        /// <summary>
        /// Runs the command every frame, as the keyboard does while a key is held.
        /// </summary>
        public static void Hold(Game1 game, ICommand command, int count)
        {
            for (int i = 0; i < count; i++)
            {
                command.Execute();
                Step(game);
            }
        }
    }
}
