/*
 * Drives a started game frame by frame through the Play helpers and checks the player's movement,
 * power-ups, damage, deaths, restarts, pause and quit. Each test takes the level and player from
 * the game, then runs command objects directly or presses keys by adding to the keyboard's
 * held-key list and removing them a few frames later. The assertions read static state such as
 * HudData, Constant, Camera and LevelPauseState, so they see whatever the game loop left there
 * after the frames a test ran.
 */
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;
using Xunit;

namespace MarioSprint0.Tests
{
    /// <summary>
    /// The player's jobs, played through the commands the keys run.
    /// </summary>
    public class PlayerTests
    {
        /// <summary>
        /// The keys MonoGame's keyboard state reports as held, the list KeyboardController reads.
        /// </summary>
        private static readonly List<Keys> keys = (List<Keys>)typeof(Keyboard).GetField("_keys", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);

        [Fact]
        public void RunsSkidsStopsByFrictionAndTheCameraScrollsRightOnly()
        {
            Game1 game = Play.Start();
            Level level = Play.Level(game);
            MarioPlayer mario = Play.Mario(game);
            float startX = mario.Position.X;
            // The action command is on for the whole run to the right, and its stop command comes
            // only after the skid; the asserts show this gives the running state and a speed above
            // 6.
            new MarioActionCommand(level).Execute();
            Play.Hold(game, new SetMarioRightCommand(level), 60);
            Assert.IsType<SmallRightRunningMario>(mario.state);
            Assert.True(mario.Velocity.X > 6);
            // Two frames of left while running fast to the right enter the turning state rather
            // than running left.
            Play.Hold(game, new SetMarioLeftCommand(level), 2);
            Assert.IsType<SmallLeftTurningMario>(mario.state);
            new MarioStopActionCommand(level).Execute();
            // With no direction held, 30 frames of friction bring the horizontal speed back to
            // exactly 0.
            Play.Frames(game, 30);
            Assert.Equal(0, mario.Velocity.X);
            Assert.True(mario.Position.X > startX + 400);
            int camera = Camera.XPosition;
            Assert.True(camera > (int)Constant.BackgroundOffset);
            // Walking left for 30 frames takes Mario left of camera + 600, yet the camera keeps
            // its value, so it never scrolls back.
            Play.Hold(game, new SetMarioLeftCommand(level), 30);
            Assert.True(mario.Position.X < camera + 600);
            Assert.Equal(camera, Camera.XPosition);
        }

        [Fact]
        public void JumpRisesHigherWhenHeldLongerAndLandsOnTheFloor()
        {
            Game1 game = Play.Start();
            Level level = Play.Level(game);
            MarioPlayer mario = Play.Mario(game);
            // Y grows downward, so the floor is the largest Y and a higher jump gives a smaller
            // top.
            float floor = mario.Position.Y;
            float shortTop = JumpTop(game, level, 2);
            // JumpTop's 80 frames are enough to land again, so the second jump starts from the
            // same floor.
            Assert.Equal(floor, mario.Position.Y);
            float longTop = JumpTop(game, level, 12);
            Assert.True(shortTop < floor);
            // Twelve held frames must reach more than a tile above the top of the two-frame jump.
            Assert.True(longTop < shortTop - Play.Tile);
            Assert.Equal(floor, mario.Position.Y);
            Assert.IsType<SmallRightIdleMario>(mario.state);
        }

        /// <summary>
        /// Runs 80 frames, sending the jump command on only the first `held` of them, and returns
        /// the smallest Y the player reached; with held 2 the jump is sent on frames 0 and 1.
        /// </summary>
        private static float JumpTop(Game1 game, Level level, int held)
        {
            float top = level.Player.Position.Y;
            for (int i = 0; i < 80; i++)
            {
                if (i < held)
                {
                    new SetJumpingMarioCommand(level).Execute();
                }
                Play.Step(game);
                top = System.Math.Min(top, level.Player.Position.Y);
            }
            return top;
        }

        [Fact]
        public void MushroomGrowsThenDownCrouchesAndReleaseStands()
        {
            Game1 game = Play.Start();
            Level level = Play.Level(game);
            MarioPlayer mario = Play.Mario(game);
            // The mushroom is only constructed, never passed to ObjectController.Add, yet Mario
            // reaches it, so the test relies on construction alone putting it in the world.
            new PowerUp(mario.Position + new Vector2(Play.Tile * 2, 0), false);
            Play.Hold(game, new SetMarioRightCommand(level), 20);
            Play.Frames(game, 60);
            Assert.True(mario.IsBig());
            Assert.Equal(1000, HudData.Score);
            float standing = mario.Position.Y;
            Play.Hold(game, new SetCrouchingMarioCommand(level), 3);
            // Idle after a short crouch must leave Y equal to the standing value.
            mario.Idle();
            Assert.Equal(standing, mario.Position.Y);
            Play.Hold(game, new SetCrouchingMarioCommand(level), 3);
            Assert.IsType<BigRightCrouchingMario>(mario.state);
            // Crouching makes the big player shorter than the full scaled big height.
            Assert.True(mario.Height < Constant.BigMarioHeight * Constant.Scale);
            new SetMarioStandUpCommand(level).Execute();
            Play.Frames(game, 1);
            Assert.IsType<BigRightIdleMario>(mario.state);
        }

        [Fact]
        public void FallingAgainstAWallSlidesAndUpKicksOffIt()
        {
            Game1 game = Play.Start();
            Level level = Play.Level(game);
            MarioPlayer mario = Play.Mario(game);
            // Rows 4 to 12 make a wall of nine stair blocks three tiles to the right.
            for (int row = 4; row < 13; row++)
            {
                ObjectController.Add(BlockFactory.MakeStairBlock(new Vector2(mario.Position.X + Play.Tile * 3, row * Play.Tile), false));
            }
            SetJumpingMarioCommand jump = new SetJumpingMarioCommand(level);
            // Jumps right for up to 60 frames, stopping once the state reports a wall slide.
            Play.JumpRight(game, 60, () => mario.state.inWallSlide);
            Assert.IsType<SmallLeftWallSlideMario>(mario.state);
            // One frame of jump while sliding kicks off the wall: the player falls facing left
            // with negative X and Y speed, so moving left and upward.
            Play.Hold(game, jump, 1);
            Assert.IsType<SmallLeftFallingMario>(mario.state);
            Assert.True(mario.Velocity.X < 0);
            Assert.True(mario.Velocity.Y < 0);
        }

        [Fact]
        public void FlowerMakesFireMarioWhoThrowsAtMostTwoFireballs()
        {
            Game1 game = Play.Start();
            Level level = Play.Level(game);
            MarioPlayer mario = Play.Mario(game);
            // With true, Play.PowerUp gives fire Mario, and the same MarioPlayer stays as
            // level.Player.
            Play.PowerUp(game, true);
            Assert.IsType<FireRightIdleMario>(mario.state);
            Assert.Same(mario, level.Player);
            FireballCommand fireball = new FireballCommand(level);
            // Three shots eight frames apart leave only two fireballs; after 200 frames both are
            // gone, the count is 0 and a new shot counts 1.
            for (int i = 0; i < 3; i++)
            {
                fireball.Execute();
                Play.Frames(game, 8);
            }
            Assert.Equal(2, Play.Objects().OfType<IFireball>().Count());
            Assert.Equal(2, Constant.FireballCount);
            Play.Frames(game, 200);
            Assert.Equal(0, Constant.FireballCount);
            fireball.Execute();
            Assert.Equal(1, Constant.FireballCount);
        }

        [Fact]
        public void OneUpStarAndCoinPayOutWithScorePopUps()
        {
            Game1 game = Play.Start();
            Level level = Play.Level(game);
            MarioPlayer mario = Play.Mario(game);
            new OneUp(mario.Position + new Vector2(Play.Tile, 0));
            ObjectController.Add(new StaticCoin(mario.Position + new Vector2(Play.Tile * 3, 0)));
            int popUps = Play.ScoreGraphics();
            Play.Hold(game, new SetMarioRightCommand(level), 25);
            // The two pickups add a single score pop-up; lives reach 4 and the coin adds one coin
            // and 100 points.
            Assert.Equal(popUps + 1, Play.ScoreGraphics());
            Assert.Equal(4, Constant.MarioLives);
            Assert.Equal(1, HudData.Coins);
            Assert.Equal(100, HudData.Score);
            // A star on Mario wraps the player in StarMario and adds 1000 points.
            new Star(mario.Position);
            Play.Frames(game, 60);
            Assert.IsType<StarMario>(level.Player);
            Assert.Equal(1100, HudData.Score);
        }

        [Fact]
        public void BigMarioHurtShrinksAndBlinks()
        {
            Game1 game = Play.Start();
            Level level = Play.Level(game);
            MarioPlayer mario = Play.Mario(game);
            Play.PowerUp(game, false);
            // Being hurt shrinks big Mario and wraps the player in InvincibleMario without costing
            // a life.
            ObjectController.Add(new Goomba(mario.Position + new Vector2(Play.Tile * 2, Play.Tile)));
            Play.Frames(game, 150);
            Assert.True(mario.IsSmall());
            Assert.IsType<InvincibleMario>(level.Player);
            Assert.Equal(3, Constant.MarioLives);
        }

        [Fact]
        public void SmallMarioHurtDiesLosesALifeAndTheLevelRestarts()
        {
            Game1 game = Play.Start();
            Level level = Play.Level(game);
            MarioPlayer mario = Play.Mario(game);
            Vector2 start = mario.Position;
            ObjectController.Add(new Goomba(mario.Position + new Vector2(Play.Tile * 2, 0)));
            Play.Frames(game, 120);
            Assert.IsType<DeadMario>(mario.state);
            // The death leaves the level in pause state 1.
            Assert.Equal(1, LevelPauseState.currentPauseState);
            for (int i = 0; i < 300 && !Constant.isInformationScreen; i++)
            {
                Play.Step(game);
            }
            Assert.True(Constant.isInformationScreen);
            Assert.Equal(2, Constant.MarioLives);
            // After the lives screen the level restarts with a new player object at the start
            // position.
            Play.Frames(game, Constant.InformationScreenDuration + 1);
            Assert.False(Constant.isInformationScreen);
            Assert.NotSame(mario, level.Player);
            Assert.Equal(start, level.Player.Position);
        }

        [Fact]
        public void PassingTheCheckpointThenFallingInAPitRestartsAtTheCheckpoint()
        {
            Game1 game = Play.Start();
            Level level = Play.Level(game);
            MarioPlayer mario = Play.Mario(game);
            // Column BackgroundOffset / Tile + 79 on row 12; the restart X must equal this X.
            Vector2 checkpointStart = new Vector2((Constant.BackgroundOffset / Play.Tile + 79) * Play.Tile, 12 * Play.Tile);
            // Starting four tiles left and one tile up, 20 frames of walking right pass the
            // checkpoint.
            mario.Position = checkpointStart - new Vector2(Play.Tile * 4, Play.Tile);
            Play.Hold(game, new SetMarioRightCommand(level), 20);
            Assert.True(Constant.checkPoint);
            // Column 86.5, row 10: within 60 frames the player is dead.
            mario.Position = new Vector2((Constant.BackgroundOffset / Play.Tile + 86.5f) * Play.Tile, 10 * Play.Tile);
            Play.Frames(game, 60);
            Assert.IsType<DeadMario>(mario.state);
            Play.Frames(game, 300 + Constant.InformationScreenDuration);
            Assert.False(Constant.isInformationScreen);
            Assert.Equal(2, Constant.MarioLives);
            Assert.Equal(checkpointStart.X, level.Player.Position.X);
        }

        [Fact]
        public void TimeRunsOutShowsTimeUpCostsALifeAndRestarts()
        {
            Game1 game = Play.Start();
            Level level = Play.Level(game);
            // From 101, 31 frames tick the timer once to 100, which turns on the private hurry-up
            // flag.
            HudData.Time = 101;
            Play.Frames(game, 31);
            Assert.Equal(100, HudData.Time);
            Assert.True((bool)typeof(SoundFactory).GetField("hurryUp", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null));
            // From 1 the next tick hits 0 and an information screen comes up at once.
            HudData.Time = 1;
            Play.Frames(game, 31);
            Assert.Equal(0, HudData.Time);
            Assert.True(Constant.isInformationScreen);
            // After one screen duration a life is gone and time is back to 400, but the flag
            // clears only after a second duration.
            Play.Frames(game, Constant.InformationScreenDuration + 1);
            Assert.Equal(2, Constant.MarioLives);
            Assert.Equal(400, HudData.Time);
            Play.Frames(game, Constant.InformationScreenDuration + 1);
            Assert.False(Constant.isInformationScreen);
        }

        [Fact]
        public void LosingTheLastLifeShowsGameOver()
        {
            Game1 game = Play.Start();
            Level level = Play.Level(game);
            Constant.MarioLives = 1;
            level.Player.Position = new Vector2((Constant.BackgroundOffset / Play.Tile + 69.5f) * Play.Tile, 10 * Play.Tile);
            Play.Frames(game, 400);
            Assert.Equal(0, Constant.MarioLives);
            // With no lives left the information screen is still up after twice its duration.
            Play.Frames(game, Constant.InformationScreenDuration * 2);
            Assert.True(Constant.isInformationScreen);
        }

        [Fact]
        public void PauseFreezesTheWorldAndTheSecondPressResumes()
        {
            Game1 game = Play.Start();
            Level level = Play.Level(game);
            // With fire Mario, pressing the period key while paused still leaves the fireball
            // count at 0.
            Play.PowerUp(game, true);
            Goomba goomba = new Goomba(level.Player.Position + new Vector2(Play.Tile * 8, 0));
            ObjectController.Add(goomba);
            Play.Frames(game, 5);
            PauseCommand pause = new PauseCommand();
            // First execute pauses: after 90 frames state is 3 and neither the goomba's position
            // nor the timer has changed.
            pause.Execute();
            Vector2 where = ((IInteractiveObject)goomba).Position;
            int time = HudData.Time;
            Play.Frames(game, 90);
            Assert.Equal(3, LevelPauseState.currentPauseState);
            Assert.Equal(where, ((IInteractiveObject)goomba).Position);
            Assert.Equal(time, HudData.Time);
            keys.Add(Keys.OemPeriod);
            Play.Frames(game, 2);
            keys.Remove(Keys.OemPeriod);
            Play.Frames(game, 1);
            Assert.Equal(0, Constant.FireballCount);
            // Second execute resumes: after 40 frames state is 0, the goomba has moved left and
            // time has dropped.
            pause.Execute();
            Play.Frames(game, 40);
            Assert.Equal(0, LevelPauseState.currentPauseState);
            Assert.True(((IInteractiveObject)goomba).Position.X < where.X);
            Assert.True(HudData.Time < time);
        }

        [Fact]
        public void EnterOnTheFirstLivesScreenPausesAndTheLevelGoesOnOnceResumed()
        {
            // Any music still playing is stopped and the private instance cleared before joining
            // the game.
            FieldInfo music = typeof(SoundFactory).GetField("musicInstance", BindingFlags.NonPublic | BindingFlags.Static);
            if (music.GetValue(null) != null)
                SoundFactory.StopMusic();
            music.SetValue(null, null);
            Game1 game = Play.Join();
            Play.Frames(game, 10);
            // Enter on the first lives screen pauses (state 3) while the screen stays up; a second
            // Enter resumes, and after the screen's duration the timer runs.
            keys.Add(Keys.Enter);
            Play.Frames(game, 3);
            keys.Remove(Keys.Enter);
            Play.Frames(game, 1);
            Assert.Equal(3, LevelPauseState.currentPauseState);
            Assert.True(Constant.isInformationScreen);
            keys.Add(Keys.Enter);
            Play.Frames(game, 3);
            keys.Remove(Keys.Enter);
            Play.Frames(game, Constant.InformationScreenDuration);
            Assert.Equal(0, LevelPauseState.currentPauseState);
            Assert.False(Constant.isInformationScreen);
            int time = HudData.Time;
            Play.Frames(game, 61);
            Assert.True(HudData.Time < time);
        }

        [Fact]
        public void QuitAsksTheGameToClose()
        {
            Game1 game = Play.Start();
            // MonoGame's private exit flag shows the quit request without closing anything.
            FieldInfo shouldExit = typeof(Game).GetField("_shouldExit", BindingFlags.NonPublic | BindingFlags.Instance);
            Assert.False((bool)shouldExit.GetValue(game));
            new QuitCommand(game).Execute();
            Assert.True((bool)shouldExit.GetValue(game));
            // Clears the flag again so the game object is left as it was before the command.
            shouldExit.SetValue(game, false);
        }
    }
}
