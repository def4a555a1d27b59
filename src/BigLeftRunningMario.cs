/*
 * Represents big Mario running left on the ground. Update ties the animation speed to horizontal
 * velocity. AccelerateLeft keeps running and returns -1.5, while AccelerateRight starts a turn and
 * returns +1.5. DetermineGroundState drops to idle once horizontal velocity is exactly zero. Jump
 * plays the big jump sound before installing the jumping state.
 */
using System;using System.Collections.Generic;using System.Linq;using System.Text;using Microsoft.Xna.Framework;using Microsoft.Xna.Framework.Audio;using Microsoft.Xna.Framework.GamerServices;using Microsoft.Xna.Framework.Graphics;using Microsoft.Xna.Framework.Input;using Microsoft.Xna.Framework.Media;
namespace MarioSprint0
{
    class BigLeftRunningMario: IMarioState
    {
        private IAnimatedSprite sprite;
        private MarioPlayer mario;
        public bool inWallSlide
        {
            get
            {
                return false;
            }
        }

        public BigLeftRunningMario(MarioPlayer mario)
        {

            this.mario = mario;
            sprite = MarioFactory.MakeBigLeftRunningMario();
        }

        public void Draw(Vector2 position, Color tintColor)
        {
            sprite.Draw(position, tintColor);
        }

        public void Update()
        {
            // Faster movement gives a smaller timer. If MarioFrameOffset were 10 and Velocity.X
            // were -3.7, the cast truncates to -3, the absolute value is 3, and the timer becomes
            // 7. Speeds at or above the offset give zero or negative values.
            sprite.FrameUpdateTimer = Constant.MarioFrameOffset - Math.Abs((int)mario.Velocity.X); //more frames per update but proporitonal to how fast you are moving
            sprite.Update();
        }
        public void TakeDamage() {mario.state = new BigToSmallLeftMario(mario);}
        /// <summary>
        /// Reversing while running goes through the turning state, unlike the idle state, which
        /// goes straight to right running.
        /// </summary>
        public float AccelerateRight() { mario.state = new BigRightTurningMario(mario); return 1.5f; }
        public float AccelerateLeft() { mario.state = this; return -1.5f; }
        public void Idle() { mario.state = new BigLeftIdleMario(mario); }
        public void Jump()
        {
            SoundFactory.PlayBigJumpSound();
            mario.state = new BigLeftJumpingMario(mario);
            mario.state.Jump();
        }
        public void DetermineGroundState()
        {
            float velX = mario.Velocity.X;
            // The comparison is exact, so any nonzero leftover velocity, however small, keeps
            // Mario in the running state.
            if (velX == 0)
                Idle();
        }
        public void Crouch() { mario.state = new BigLeftCrouchingMario(mario); }
        public void PowerUp() { mario.state = new FireLeftRunningMario(mario); mario.SetBigToFireMario(); }
        public void MakeSmall() { mario.state = new SmallLeftRunningMario(mario); }
        public void MakeDead() { mario.state = new DeadMario(mario); }
        public void Reset() {mario.state = new SmallRightIdleMario(mario);}
        public void Flagpole() { mario.state = new BigLeftFlagpoleMario(mario); }
        public void Fall() { mario.state = new BigLeftFallingMario(mario); }

        public bool IsSmall()
        {
            return false;
        }
        public bool IsBig()
        {
            return true;
        }
        public void Stand() { mario.state = this; }
        int IMarioState.Height
        {
            get { return sprite.Height; }
        }

        int IMarioState.Width
        {
            get { return sprite.Width; }
        }
        public void Fireball() { }
        public void WallSlideRight() { }
        public void WallSlideLeft() { }
    }
}
