/*
 * Tests the Extra Level and the blocks and camera mode that only it uses. One test plays through
 * the level in a started game; the others build objects through BlockFactory on a ready level,
 * clear the controller with ObjectController.Initialize so object counts are exact, and set
 * private fields such as "type" and "rand" to fix random draws. Those tests end with Play.Start so
 * the static state they changed is put back for the tests that follow.
 */
using System;
using System.Linq;
using System.Reflection;
using Microsoft.Xna.Framework;
using Xunit;

namespace MarioSprint0.Tests
{
    /// <summary>
    /// The Extra Level and the parts only it uses: random blocks, the vertical camera, elevating,
    /// vanishing and fire blocks.
    /// </summary>
    public class ExtraLevelTests
    {
        [Fact]
        public void ExtraLevelClimbsWithACameraThatOnlyRisesTheHunterFallsToABumpAndTheWinBlockShowsYouWin()
        {
            Game1 game = Play.Start();
            Level level = Play.Level(game);
            // Next moves to the Extra Level, which starts once the information screen has run its
            // frames.
            level.Next();
            Play.Frames(game, Constant.InformationScreenDuration + 1);
            Assert.False(Constant.isInformationScreen);
            Assert.IsType<ExtraLevel>(level.currentLevel);
            // The vertical camera starts at HeightOffset, which is above zero, with the player on
            // row 37.
            Assert.Equal(Constant.HeightOffset, Camera.YPosition);
            Assert.True(Camera.YPosition > 0);
            Assert.Equal(37 * Play.Tile, level.Player.Position.Y);
            // Moving the player up to row 22 makes the camera rise (a smaller YPosition) within
            // two frames; over the next 60 frames it never moves back down.
            level.Player.Position = new Vector2(level.Player.Position.X, 22 * Play.Tile);
            Play.Frames(game, 2);
            int raised = Camera.YPosition;
            Assert.True(raised < Constant.HeightOffset);
            Play.Frames(game, 60);
            Assert.True(Camera.YPosition <= raised);
            // From a vanishing block below the Hunter's floor, a jump bumps the brick it walks on.
            Hunter hunter = Play.Objects().OfType<Hunter>().Single();
            level.Player.Position = new Vector2(12 * Play.Tile, 27 * Play.Tile);
            // Steps at most 100 frames until the hunter is within 10 pixels right of the player,
            // or anywhere to its left, so the jump's bump reaches it.
            for (int i = 0; i < 100 && hunter.currentPosition.X > level.Player.Position.X + 10; i++)
            {
                Play.Step(game);
            }
            int score = HudData.Score;
            Play.Hold(game, new SetJumpingMarioCommand(level), 12);
            Play.Frames(game, 20);
            Assert.IsType<BumpedHunter>(hunter.state);
            Assert.Equal(score + 200, HudData.Score);
            level.Player.Position = new Vector2(21 * Play.Tile, 6 * Play.Tile);
            // From tile (21, 6) the player walks right one frame at a time, for at most 60 frames,
            // until reaching the win block turns it into VictoryMario.
            for (int i = 0; i < 60 && !(level.Player is VictoryMario); i++)
            {
                Play.Hold(game, new SetMarioRightCommand(level), 1);
            }
            Assert.IsType<VictoryMario>(level.Player);
            // After 400 frames plus DelayBeforeWinScreen the information screen shows and stays
            // even after three of its durations.
            Play.Frames(game, 400 + Constant.DelayBeforeWinScreen);
            Assert.True(Constant.isInformationScreen);
            Play.Frames(game, 3 * Constant.InformationScreenDuration);
            Assert.True(Constant.isInformationScreen);
            // The private static "win" flag shows it is the win screen rather than a lives or
            // game-over screen.
            Assert.True((bool)typeof(InformationScreen).GetField("win", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null));
        }

        /// <summary>
        /// Each row gives the draw written into the block's "type" field and the object the bump
        /// must leave: 30 gives a Goomba, 75 a PowerUp, 85 a OneUp and 95 a Star, while 10 and 50
        /// give none.
        /// </summary>
        [Theory]
        [InlineData(10, null)]
        [InlineData(30, typeof(Goomba))]
        [InlineData(50, null)]
        [InlineData(75, typeof(PowerUp))]
        [InlineData(85, typeof(OneUp))]
        [InlineData(95, typeof(Star))]
        public void RandomBlockRewardsByRangeAndOnlyOnce(int draw, Type reward)
        {
            Level level = Play.Ready();
            ObjectController.Initialize(level);
            RandomQuestionBlock block = BlockFactory.MakeRandomQuestionBlock(new Vector2(0, 480));
            ObjectController.Add(block);
            typeof(RandomQuestionBlock).GetField("type", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(block, draw);
            // Bumping twice checks that the reward comes only once.
            block.BumpBlock(true);
            block.BumpBlock(true);
            // Only draw 50 breaks the block, so the expected count is the block if it stays plus
            // one reward if there is one; draw 75 gives two objects.
            bool breaks = draw == 50;
            Assert.Equal(!breaks, Play.Objects().Contains(block));
            Assert.Equal((breaks ? 0 : 1) + (reward == null ? 0 : 1), Play.Objects().Count);
            Assert.Equal(reward == null ? 0 : 1, Play.Objects().Count(o => o.GetType() == reward));
            Play.Start();
        }

        [Fact]
        public void RandomBlockCoinAddsACoinAndAHundredPointsOnce()
        {
            Level level = Play.Ready();
            ObjectController.Initialize(level);
            RandomQuestionBlock block = BlockFactory.MakeRandomQuestionBlock(new Vector2(0, 480));
            // Finds the first seed whose first Next(1, 100) is 23 or less, so the seeded generator
            // lands in the block's coin range.
            int coinSeed = Enumerable.Range(0, 100).First(seed => new Random(seed).Next(1, 100) <= 23);
            typeof(RandomQuestionBlock).GetField("rand", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(block, new Random(coinSeed));
            int coins = HudData.Coins;
            int score = HudData.Score;
            block.Update();
            block.BumpBlock(true);
            // Thirty updates and a second bump follow the first bump, yet the coin count rises by
            // one and the score by 100 only once.
            for (int i = 0; i < 30; i++)
            {
                block.Update();
            }
            block.BumpBlock(true);
            Assert.Equal(coins + 1, HudData.Coins);
            Assert.Equal(score + 100, HudData.Score);
            Play.Start();
        }

        [Fact]
        public void VerticalCameraRisesToKeepThePlayerAThirdDownAndNeverFalls()
        {
            Level level = Play.Ready();
            MarioPlayer mario = new MarioPlayer(Vector2.Zero, level);
            // With YPosition at 1000, a player at 1500 is lower on screen, so the camera stays
            // where it is.
            Camera.SetToVertical();
            Camera.YPosition = 1000;
            mario.Position = new Vector2(0, 1500);
            Camera.Update(mario);
            Assert.Equal(1000, Camera.YPosition);
            mario.Position = new Vector2(0, 1100);
            Camera.Update(mario);
            // A player at 1100 pulls the camera up to 1100 - Height / 3, putting the player a
            // third of the way down the view.
            Assert.Equal(1100 - Camera.Height / 3, Camera.YPosition);
            // Initialize puts the camera back in its default mode for later tests.
            Camera.Initialize();
        }

        [Fact]
        public void ElevatingVanishingAndFireBlocksRunTheirCycles()
        {
            Level level = Play.Ready();
            ObjectController.Initialize(level);
            // The lift starts at y 1000 and is 200 pixels higher, at 800, after 200 updates, then
            // back at 1000 after 201 more.
            ElevatingBlock lift = BlockFactory.MakeElevatingBlock(new Vector2(0, 1000));
            for (int i = 0; i < 200; i++)
            {
                lift.Update();
            }
            Assert.Equal(800, lift.Position.Y);
            for (int i = 0; i < 201; i++)
            {
                lift.Update();
            }
            Assert.Equal(1000, lift.Position.Y);

            VanishingBlock vanishing = BlockFactory.MakeVanishingBlock(Vector2.Zero);
            ObjectController.Add(vanishing);
            // After one update and a bump, the vanishing block stays for 100 updates and leaves
            // the controller on the next one.
            vanishing.Update();
            vanishing.BumpBlock(true);
            for (int i = 0; i < 100; i++)
            {
                vanishing.Update();
            }
            Assert.Contains(vanishing, Play.Objects());
            vanishing.Update();
            Assert.DoesNotContain(vanishing, Play.Objects());

            FireBlock fire = BlockFactory.MakeFireBlock(Vector2.Zero);
            // The fire block adds nothing for 200 updates; the 201st adds two left-moving and two
            // right-moving blue fireballs.
            for (int i = 0; i < 200; i++)
            {
                fire.Update();
            }
            Assert.Empty(Play.Objects());
            fire.Update();
            Assert.Equal(2, Play.Objects().OfType<BlueLeftFireball>().Count());
            Assert.Equal(2, Play.Objects().OfType<BlueRightFireball>().Count());
            Play.Start();
        }
    }
}
