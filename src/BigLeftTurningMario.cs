/*
 * Represents big Mario skidding through a turn while facing left. Each Update animates the sprite
 * and then checks horizontal velocity, ending the skid in left idle once Velocity.X is zero or
 * negative. Until then, pressing left keeps this state, and pressing right returns to right
 * running. Both return the usual ±1.5. Jump, Crouch, Fall and the power changes leave the skid at
 * once.
 */
using System;using System.Collections.Generic;using System.Linq;using System.Text;using Microsoft.Xna.Framework;using Microsoft.Xna.Framework.Audio;using Microsoft.Xna.Framework.GamerServices;using Microsoft.Xna.Framework.Graphics;using Microsoft.Xna.Framework.Input;using Microsoft.Xna.Framework.Media;
namespace MarioSprint0
{
    class BigLeftTurningMario : IMarioState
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

        public BigLeftTurningMario(MarioPlayer mario)
        {
            this.mario = mario;
            sprite = MarioFactory.MakeBigLeftTurningMario();
        }

        public void Draw(Vector2 position, Color tintColor)
        {
            sprite.Draw(position, tintColor);
        }

        public void Update()
        {
            sprite.Update();
            // Velocity is read after the sprite update. A value of 0.5 keeps the skid going, while
            // 0 or -0.2 ends it in left idle.
            if (mario.Velocity.X <= 0)
                mario.state = new BigLeftIdleMario(mario);
        }
        public void TakeDamage() {mario.state = new BigToSmallLeftMario(mario);}
        public float AccelerateRight() { mario.state = new BigRightRunningMario(mario); return 1.5f; }
        public float AccelerateLeft() { mario.state = this; return -1.5f; }
        public void Idle() { mario.state = new BigLeftIdleMario(mario); }
        public void Jump()
        {
            SoundFactory.PlayBigJumpSound();
            mario.state = new BigLeftJumpingMario(mario);
            // As in the other grounded states, the jump sound plays before the jumping state takes
            // its first boost.
            mario.state.Jump();
        }
        /// <summary>
        /// This is empty because the skid ends from Update, not from ground checks.
        /// </summary>
        public void DetermineGroundState() {}
        public void Crouch() { mario.state = new BigLeftCrouchingMario(mario); }
        public void PowerUp() { mario.state = new FireLeftTurningMario(mario); mario.SetBigToFireMario(); }
        /// <summary>
        /// Shrinking keeps the skid by passing it to the small turning state.
        /// </summary>
        public void MakeSmall() { mario.state = new SmallLeftTurningMario(mario); }
        public void MakeDead() { mario.state = new DeadMario(mario); }
        public void Reset() {mario.state = new SmallRightIdleMario(mario);}
        public void Flagpole() { mario.state = new BigLeftFlagpoleMario(mario); }
        public void Fall() { mario.state = new BigLeftFallingMario(mario); }
        public void Stand() { mario.state = this; }

        public bool IsSmall()
        {
            return false;
        }
        public bool IsBig()
        {
            return true;
        }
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
