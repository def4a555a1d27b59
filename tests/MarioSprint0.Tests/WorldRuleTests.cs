/*
 * Exercises blocks, the object lists, the camera and the win sequence by calling their methods
 * directly rather than through player moves. Updates calls an object's Update a given number of
 * times, so block bumps run their course. Most tests build the world with Play.Start; the block
 * payout test uses Play.Ready.
 */
using System.Linq;
using Microsoft.Xna.Framework;
using Xunit;

namespace MarioSprint0.Tests
{
    /// <summary>
    /// The rules the world's jobs rest on: block bump states and payouts, the object lists, the
    /// camera modes and the win countdown.
    /// </summary>
    public class WorldRuleTests
    {
        private static void Updates(IInteractiveObject obj, int count)
        {
            for (int i = 0; i < count; i++)
            {
                obj.Update();
            }
        }

        [Fact]
        public void BricksBumpForSmallAndBreakForBig()
        {
            Play.Start();
            BrickBlock brick = BlockFactory.MakeBrickBlock(new Vector2(0, 480));
            ObjectController.Add(brick);
            // true only bumps: after 22 updates the bump is over and the brick stays solid; false
            // breaks it at once, so it is not solid, adds 50 points and is gone from the list
            // after 11 updates.
            brick.BumpBlock(true);
            Assert.True(brick.IsBumping);
            Updates(brick, 22);
            Assert.False(brick.IsBumping);
            Assert.True(brick.Solid);
            int score = HudData.Score;
            brick.BumpBlock(false);
            Assert.False(brick.Solid);
            Assert.Equal(score + 50, HudData.Score);
            Updates(brick, 11);
            Assert.DoesNotContain(brick, Play.Objects());
        }

        [Fact]
        public void QuestionCoinAndStarBlocksPayOncePerBumpUntilUsed()
        {
            Play.Ready();
            HudData.Coins = 0;
            QuestionBlock question = BlockFactory.MakeQuestionBlock(new Vector2(0, 480), 1);
            // A second bump while the first is still going pays nothing, and the used block pays
            // nothing later, so coins end at 1.
            question.BumpBlock(true);
            question.BumpBlock(true);
            Updates(question, 22);
            Assert.False(question.IsBumping);
            question.BumpBlock(true);
            Assert.Equal(1, HudData.Coins);
            CoinBlock coins = BlockFactory.MakeCoinBlock(new Vector2(0, 480));
            // Ten rounds of double bumps raise coins from 1 to 9, so the block pays 8 and then
            // stops bumping; ResetBlock refills it for 8 more, 9 to 17.
            for (int i = 0; i < 10; i++)
            {
                coins.BumpBlock(true);
                coins.BumpBlock(true);
                Updates(coins, 22);
            }
            Assert.Equal(9, HudData.Coins);
            Assert.False(coins.IsBumping);
            coins.ResetBlock();
            for (int i = 0; i < 10; i++)
            {
                coins.BumpBlock(true);
                Updates(coins, 22);
            }
            Assert.Equal(17, HudData.Coins);
            StarBlock star = BlockFactory.MakeStarBlock(new Vector2(0, 480));
            for (int i = 0; i < 2; i++)
            {
                star.BumpBlock(true);
                Updates(star, 22);
            }
            Assert.False(star.IsBumping);
        }

        [Fact]
        public void ObjectListsTakeOutOfCollisionOrPhysicsAndAddBringsBack()
        {
            Level level = Play.Ready();
            ObjectController.Initialize(level);
            Goomba goomba = new Goomba(Vector2.Zero);
            // Adding the same goomba twice keeps one entry; dropping it from collision or physics
            // leaves it listed, and Add after RemovePhysics doesn't duplicate it; only Remove
            // takes it out.
            ObjectController.Add(goomba);
            ObjectController.Add(goomba);
            Assert.Single(Play.Objects());
            ObjectController.RemoveCollision(goomba);
            Assert.Contains(goomba, Play.Objects());
            ObjectController.RemovePhysics(goomba);
            ObjectController.Add(goomba);
            Assert.Single(Play.Objects());
            ObjectController.RemovePhysics(goomba);
            Assert.Contains(goomba, Play.Objects());
            ObjectController.Add(goomba);
            ObjectController.Remove(goomba);
            Assert.Empty(Play.Objects());
            // Builds a started game again after the lists were reset to hold only the goomba.
            Play.Start();
        }

        [Fact]
        public void CameraScrollsRightPastTheMiddleAndStaysPutInTheDungeon()
        {
            Level level = Play.Level(Play.Start());
            MarioPlayer mario = new MarioPlayer(new Vector2(Camera.XPosition + 500, 0), level);
            int start = Camera.XPosition;
            // At 500 right of the camera Mario hasn't passed the middle, so the camera stays.
            Camera.Update(mario);
            Assert.Equal(start, Camera.XPosition);
            mario.Position = new Vector2(start + 1000, 0);
            Camera.Update(mario);
            // With Mario 1000 right of start the camera moves to start + 1000 − Width / 2, putting
            // him mid-screen; going back left leaves it there.
            Assert.Equal(start + 1000 - Camera.Width / 2, Camera.XPosition);
            mario.Position = new Vector2(start, 0);
            Camera.Update(mario);
            Assert.Equal(start + 1000 - Camera.Width / 2, Camera.XPosition);
            // In the dungeon the camera is pinned two tiles left of DungeonLocation and ignores
            // Update; back in the overworld it follows again.
            Camera.SetToDungeon();
            Assert.Equal(Constant.DungeonLocation.X - 2 * Play.Tile, Camera.XPosition);
            mario.Position = new Vector2(Constant.DungeonLocation.X + 1000, 0);
            Camera.Update(mario);
            Assert.Equal(Constant.DungeonLocation.X - 2 * Play.Tile, Camera.XPosition);
            Camera.SetToOverworld();
            Camera.Update(mario);
            Assert.Equal(Constant.DungeonLocation.X + 1000 - Camera.Width / 2, Camera.XPosition);
        }

        [Fact]
        public void WinSequenceTurnsEachTimeUnitIntoTenPointsThenWaitsBeforeTheNextLevel()
        {
            Level level = Play.Level(Play.Start());
            HudData.Time = 3;
            int score = HudData.Score;
            // Each call turns one time unit into 10 points, 3 units giving 30, then counts down
            // the delay; one more call switches to ExtraLevel with time 400 and the checkpoint
            // cleared.
            for (int i = 0; i < 3 + Constant.DelayBeforeWinScreen; i++)
            {
                level.TriggerWinSequence();
            }
            Assert.Equal(0, HudData.Time);
            Assert.Equal(score + 30, HudData.Score);
            Assert.IsType<Level1_1>(level.currentLevel);
            level.TriggerWinSequence();
            Assert.IsType<ExtraLevel>(level.currentLevel);
            Assert.Equal(400, HudData.Time);
            Assert.False(Constant.checkPoint);
        }
    }
}
