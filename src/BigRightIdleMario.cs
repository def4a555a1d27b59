/*
 * Represents big Mario standing still and facing right. Update only animates the sprite.
 * Horizontal input moves to running in the pressed direction and returns ±1.5, with no turning
 * state from a standstill. Crouch, Fall and Flagpole install their states directly, and Jump plays
 * the big jump sound before handing over to the jumping state.
 */
using System;using System.Collections.Generic;using System.Linq;using System.Text;using Microsoft.Xna.Framework;using Microsoft.Xna.Framework.Audio;using Microsoft.Xna.Framework.GamerServices;using Microsoft.Xna.Framework.Graphics;using Microsoft.Xna.Framework.Input;using Microsoft.Xna.Framework.Media;
namespace MarioSprint0
{
    class BigRightIdleMario : IMarioState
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

        public BigRightIdleMario( MarioPlayer mario)
        {
            this.mario = mario;
            sprite = MarioFactory.MakeBigRightIdleMario();
        }

        public void Draw(Vector2 position, Color tintColor)
        {
            sprite.Draw(position, tintColor);
        }

        public void Update()
        {
            sprite.Update();
        }
        public void TakeDamage() {mario.state = new BigToSmallRightMario(mario);}
        public float AccelerateRight() { mario.state = new BigRightRunningMario(mario); return 1.5f; }
        /// <summary>
        /// Pressing left from a right-facing stand switches straight to left running. The state is
        /// changed before the acceleration is returned.
        /// </summary>
        public float AccelerateLeft() { mario.state = new BigLeftRunningMario(mario); return -1.5f; }
        public void Idle() { mario.state = this; }
        /// <summary>
        /// This is empty because a standing state has nothing to change on a ground check.
        /// </summary>
        public void DetermineGroundState() {}
        public void Jump()
        {
            SoundFactory.PlayBigJumpSound();
            mario.state = new BigRightJumpingMario(mario);
            // The new jumping state's Jump is called right away, so its first -2.4 boost applies
            // while its timer still reads 10.
            mario.state.Jump();
        }
        /// <summary>
        /// The crouching state's constructor records the current position and lowers Mario
        /// immediately.
        /// </summary>
        public void Crouch() { mario.state = new BigRightCrouchingMario(mario); }
        public void PowerUp() { mario.state = new FireRightIdleMario(mario); mario.SetBigToFireMario(); }
        public void MakeSmall() { mario.state = new SmallRightIdleMario(mario); }
        public void MakeDead() { mario.state = new DeadMario(mario); }
        public void Reset() {mario.state = new SmallRightIdleMario(mario);}
        public void Flagpole() { mario.state = new BigRightFlagpoleMario(mario); }
        public void Fall() { mario.state = new BigRightFallingMario(mario); }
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
