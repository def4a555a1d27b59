/*
 * Tests the player's rules by calling its state, physics, collision, pause and screen methods
 * directly, with no frames run except where a method is called by hand. States are made with
 * Activator from a type and the player, so one test body covers each size and side given in its
 * rows. LevelPauseState, InformationScreen, Constant and the collision engine keep static state,
 * so tests that change it put it back at the end.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Microsoft.Xna.Framework;
using Xunit;

namespace MarioSprint0.Tests
{
    /// <summary>
    /// The rules the player's jobs rest on: state changes, physics, collision sides, pause modes,
    /// the information screen and the fireball count.
    /// </summary>
    public class PlayerRuleTests
    {
        [Theory]
        [InlineData(typeof(SmallLeftWallSlideMario), typeof(SmallLeftFlagpoleMario))]
        [InlineData(typeof(SmallRightWallSlideMario), typeof(SmallRightFlagpoleMario))]
        [InlineData(typeof(BigLeftWallSlideMario), typeof(BigLeftFlagpoleMario))]
        [InlineData(typeof(BigRightWallSlideMario), typeof(BigRightFlagpoleMario))]
        [InlineData(typeof(FireLeftWallSlideMario), typeof(FireLeftFlagpoleMario))]
        [InlineData(typeof(FireRightWallSlideMario), typeof(FireRightFlagpoleMario))]
        public void WallSlideKeepsSlidingOnStandAndTakesThePoleOfItsOwnSizeAndSide(Type slide, Type pole)
        {
            MarioPlayer mario = new MarioPlayer(Vector2.Zero, Play.Ready());
            // Each state class is built with the player as its one constructor argument.
            IMarioState sliding = (IMarioState)Activator.CreateInstance(slide, mario);
            mario.state = sliding;
            // Standing does not end a wall slide: the very same state object stays.
            mario.Stand();
            Assert.Same(sliding, mario.state);
            // Flagpole turns the slide into the flagpole state of the same size and side; pause
            // modes are static, so the test sets all-update again at the end.
            mario.state.Flagpole();
            Assert.IsType(pole, mario.state);
            LevelPauseState.SetAllUpdateState();
        }

        /// <summary>
        /// Each row gives a size change, a ground speed against the direction it faces, and the
        /// skid state that must follow it.
        /// </summary>
        [Theory]
        [InlineData(typeof(BigToSmallLeftMario), 3, typeof(SmallLeftTurningMario))]
        [InlineData(typeof(BigToSmallRightMario), -3, typeof(SmallRightTurningMario))]
        [InlineData(typeof(SmallToBigLeftMario), 3, typeof(BigLeftTurningMario))]
        [InlineData(typeof(SmallToBigRightMario), -3, typeof(BigRightTurningMario))]
        public void ShrinkAndGrowOnTheGroundAgainstTheFacingEndInASkid(Type change, float speed, Type skid)
        {
            MarioPlayer mario = new MarioPlayer(Vector2.Zero, Play.Ready());
            mario.Velocity = new Vector2(speed, 0);
            IMarioState changing = (IMarioState)Activator.CreateInstance(change, mario);
            mario.state = changing;
            // Forty-six updates (0 to 45) finish the change; the skid then keeps the speed given,
            // unchanged.
            for (int i = 0; i <= 45; i++)
            {
                changing.Update();
            }
            Assert.IsType(skid, mario.state);
            Assert.Equal(speed, mario.Velocity.X);
            LevelPauseState.SetAllUpdateState();
        }

        [Fact]
        public void SpeedIsCappedAtSixAndAtNineWhileActionIsHeld()
        {
            MarioPlayer mario = new MarioPlayer(Vector2.Zero, Play.Ready());
            // Ten Right calls stop at 6; with Action held the cap becomes 9, and one Update after
            // StopAction brings it to 7.5.
            for (int i = 0; i < 10; i++)
            {
                mario.Right();
            }
            Assert.Equal(6, mario.Velocity.X);
            mario.Action();
            for (int i = 0; i < 10; i++)
            {
                mario.Right();
            }
            Assert.Equal(9, mario.Velocity.X);
            mario.StopAction();
            mario.Update();
            Assert.Equal(7.5f, mario.Velocity.X);
        }

        [Fact]
        public void PhysicsSlowsByFrictionToRestAndAddsGravity()
        {
            MarioPlayer mario = new MarioPlayer(Vector2.Zero, Play.Ready());
            // Friction takes 0.6 from speed toward zero and gravity adds 0.9: 5 becomes 4.4 and 0
            // becomes 0.9 downward.
            mario.Velocity = new Vector2(5, 0);
            PhysicsEngine.ApplyPhysics(mario);
            Assert.Equal(4.4f, mario.Velocity.X, 3);
            Assert.Equal(0.9f, mario.Velocity.Y, 3);
            mario.Velocity = new Vector2(-3, 2);
            PhysicsEngine.ApplyPhysics(mario);
            Assert.Equal(-2.4f, mario.Velocity.X, 3);
            // At -0.5 the friction step would pass zero, so speed ends at exactly 0 while y speed
            // goes from 2 to 2.9.
            mario.Velocity = new Vector2(-0.5f, 2);
            PhysicsEngine.ApplyPhysics(mario);
            Assert.Equal(0, mario.Velocity.X);
            Assert.Equal(2.9f, mario.Velocity.Y, 3);
        }

        [Fact]
        public void CollisionSideDecidesLandingBumpingAndBeingPushedOut()
        {
            MarioPlayer mario = new MarioPlayer(Vector2.Zero, Play.Ready());
            // The 48-pixel block spans 480 to 528 on each axis; each case overlaps it by 5 pixels
            // from one side.
            IBlock block = BlockFactory.MakeStairBlock(new Vector2(480, 480), false);
            // Falling onto the top puts the player at y 432, on the block, with y speed 0.
            Collide(mario, block, new Vector2(470, 480 - 48 + 5), new Vector2(0, 3));
            Assert.Equal(new Vector2(470, 432), mario.Position);
            Assert.Equal(0, mario.Velocity.Y);
            // Rising into the bottom pushes the player down to y 528 and sets y speed to 0.5,
            // downward.
            Collide(mario, block, new Vector2(490, 480 + 48 - 5), new Vector2(0, -3));
            Assert.Equal(new Vector2(490, 528), mario.Position);
            Assert.Equal(0.5f, mario.Velocity.Y);
            // Touching from either side pushes the player out to x 432 or 528 and leaves y as it
            // was.
            Collide(mario, block, new Vector2(480 - 48 + 5, 470), Vector2.Zero);
            Assert.Equal(432, mario.Position.X);
            Collide(mario, block, new Vector2(480 + 48 - 5, 490), Vector2.Zero);
            Assert.Equal(528, mario.Position.X);
        }

        [Fact]
        public void CollisionsAreQueuedFromTheBiggestOverlapDown()
        {
            CollisionEngine engine = CollisionEngine.GetInstance();
            MarioPlayer mario = new MarioPlayer(Vector2.Zero, Play.Ready());
            // Against the player at the origin each block at (at, at) overlaps by 48 - at on each
            // axis, so the block at 10 has priority 38 × 38.
            foreach (int at in new[] { 40, 30, 10, 45 })
            {
                engine.MakeCollisions(mario, BlockFactory.MakeStairBlock(new Vector2(at, at), false));
            }
            List<Collision> queued = (List<Collision>)typeof(CollisionEngine).GetField("collisionStack", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(engine);
            // The queue runs from the biggest overlap down, blocks at 10, 30, 40 and 45, whatever
            // order they were added in.
            Assert.Equal(new[] { 38 * 38, 18 * 18, 8 * 8, 3 * 3 }, queued.Select(c => c.priority));
            // The engine is a single shared instance, so its queue is emptied for later tests.
            queued.Clear();
        }

        private static void Collide(MarioPlayer mario, IBlock block, Vector2 position, Vector2 velocity)
        {
            mario.Position = position;
            mario.Velocity = velocity;
            // Resolves one collision of the player with the block from the given position and
            // velocity.
            new Collision(mario, block).Resolve();
        }

        [Fact]
        public void PauseScreenTogglesBackToTheModeBeforeIt()
        {
            LevelPauseState.SetMarioWithPhysicsUpdateState();
            // The pause screen toggles: a second call goes back to the mode it replaced, here
            // MarioWithPhysicsUpdate.
            LevelPauseState.SetPauseScreen();
            Assert.Equal((int)PauseState.PauseScreen, LevelPauseState.currentPauseState);
            LevelPauseState.SetPauseScreen();
            Assert.Equal((int)PauseState.MarioWithPhysicsUpdate, LevelPauseState.currentPauseState);
            LevelPauseState.SetVictoryState();
            Assert.Equal((int)PauseState.VictoryUpdate, LevelPauseState.currentPauseState);
            LevelPauseState.SetAllUpdateState();
        }

        [Fact]
        public void LivesScreenLastsItsFramesAndGameOverStays()
        {
            Level level = Play.Ready();
            // With two lives, Reset takes one and shows the lives screen for
            // InformationScreenDuration updates, ending it on the next update.
            Constant.MarioLives = 2;
            InformationScreen.Reset();
            Assert.Equal(1, Constant.MarioLives);
            for (int i = 0; i < Constant.InformationScreenDuration; i++)
            {
                InformationScreen.Update(level);
            }
            Assert.True(Constant.isInformationScreen);
            InformationScreen.Update(level);
            Assert.False(Constant.isInformationScreen);
            // With no lives left the screen stays up even after three of its durations.
            InformationScreen.Reset();
            Assert.Equal(0, Constant.MarioLives);
            for (int i = 0; i < 3 * Constant.InformationScreenDuration; i++)
            {
                InformationScreen.Update(level);
            }
            Assert.True(Constant.isInformationScreen);
            // NextLevel puts the screen back to its starting level for later tests.
            InformationScreen.NextLevel("World 1-1");
        }

        [Fact]
        public void FireballCountNeverGoesBelowZero()
        {
            Constant.FireballCount = 1;
            // Taking 2 from a count of 1 stops at 0 rather than going negative.
            Constant.FireballCount -= 2;
            Assert.Equal(0, Constant.FireballCount);
        }
    }
}
