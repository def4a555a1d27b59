/*
 * Represents big Mario standing still and facing left. Update only animates the sprite. Horizontal
 * input switches to the running state for that direction and returns its ±1.5 acceleration.
 * Crouch, Fall and Flagpole switch to those states directly. Jump plays the big jump sound before
 * starting the jump.
 */
using System;using System.Collections.Generic;using System.Linq;using System.Text;using Microsoft.Xna.Framework;using Microsoft.Xna.Framework.Audio;using Microsoft.Xna.Framework.GamerServices;using Microsoft.Xna.Framework.Graphics;using Microsoft.Xna.Framework.Input;using Microsoft.Xna.Framework.Media;
namespace MarioSprint0
{
    class BigLeftIdleMario : IMarioState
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

        public BigLeftIdleMario( MarioPlayer mario)
        {
            this.mario = mario;
            sprite = MarioFactory.MakeBigLeftIdleMario();
        }

        public void Draw(Vector2 position, Color tintColor)
        {
            sprite.Draw(position, tintColor);
        }

        public void Update()
        {
            sprite.Update();
        }
        public void TakeDamage() {mario.state = new BigToSmallLeftMario(mario);}
        /// <summary>
        /// The state is swapped before the acceleration is returned, so the caller's value and the
        /// new running state take effect together. Pressing right from a left-facing stand goes
        /// straight to right running, with no turning state in between.
        /// </summary>
        public float AccelerateRight() { mario.state = new BigRightRunningMario(mario); return 1.5f; }
        public float AccelerateLeft() { mario.state = new BigLeftRunningMario(mario); return -1.5f; }
        public void Idle() { mario.state = this; }
        /// <summary>
        /// This is empty because a standing state has nothing to change on a ground check.
        /// </summary>
        public void DetermineGroundState() {}
        public void Jump()
        {
            SoundFactory.PlayBigJumpSound();
            mario.state = new BigLeftJumpingMario(mario);
            // Calling Jump on the freshly installed state applies its first upward boost right
            // away, while its timer is still full.
            mario.state.Jump();
        }
        public void Crouch() { mario.state = new BigLeftCrouchingMario(mario); }
        public void PowerUp() { mario.state = new FireLeftIdleMario(mario); mario.SetBigToFireMario(); }
        public void MakeSmall() { mario.state = new SmallLeftIdleMario(mario); }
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
