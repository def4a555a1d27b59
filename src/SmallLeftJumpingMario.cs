/*
 * Handles small left-facing Mario while the jump button can still lift him. Each Jump call adds
 * upward speed until a ten-update timer runs out, and after that Jump hands over to the left
 * falling state. Horizontal input returns the acceleration without changing state, so the jump
 * pose is kept in the air. On landing, DetermineGroundState picks running or idle from the X
 * speed.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace MarioSprint0
{
    class SmallLeftJumpingMario : IMarioState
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

        /// <summary>
        /// Counts down once per Update, and while it is above zero Jump still lifts. Starting from
        /// 10, the tenth Update brings it to 0, and the next Jump call then switches to falling.
        /// </summary>
        private int jumpTimer = 10;

        public SmallLeftJumpingMario(MarioPlayer mario)
        {
            this.mario = mario;
            sprite = MarioFactory.MakeSmallLeftJumpingMario();
        }

        public void Draw(Vector2 position, Color tintColor)
        {
            sprite.Draw(position, tintColor);
        }

        public void Update()
        {
            jumpTimer--;
            sprite.Update();
        }

        public void TakeDamage()
        {
            mario.state = new DeadMario(mario);
        }
        /// <summary>
        /// Returns the push without changing state, so steering in the air keeps the jump sprite.
        /// </summary>
        public float AccelerateRight()
        {
            return 1.5f;
        }

        public float AccelerateLeft()
        {
            return -1.5f;
        }
        public void Idle()
        {

            mario.state = new SmallLeftIdleMario(mario);
        }

        public void Jump()
        {
            if (jumpTimer > 0)
            {
                // Negative Y is upward here, so each call adds 2.4 of upward speed. A Y of 0
                // becomes -2.4, then -4.8 on the next call if nothing else changes it.
                mario.Velocity = new Vector2(mario.Velocity.X, mario.Velocity.Y + -2.4f);
            }
            else
            {
                // Once the timer is spent, holding jump no longer lifts and Mario becomes a
                // falling state.
                mario.state = new SmallLeftFallingMario(mario);
            }
        }

        public void DetermineGroundState()
        {
            
            float xVel = mario.Velocity.X;
            // The sign of the X speed picks the landing state: 1.5 gives right running, -1.5 left
            // running, and exactly 0 left idle, which keeps the left facing.
            if (xVel > 0.0f)
                mario.state = new SmallRightRunningMario(mario);
            else if (xVel < 0.0f)
                mario.state = new SmallLeftRunningMario(mario);
            else
                mario.state = new SmallLeftIdleMario(mario);
        }

        public void Crouch()
        {
            mario.state = this;
        }

        public void PowerUp()
        {
            mario.state = new SmallToBigLeftMario(mario);
        }

        public void MakeSmall()
        {
            mario.state = this;
        }

        public void MakeDead()
        {
            mario.state = new DeadMario(mario);
        }

        public void Reset()
        {
            mario.state = new SmallRightIdleMario(mario);
        }

        public void Flagpole()
        {
            mario.state = new SmallLeftFlagpoleMario(mario);
        }

        /// <summary>
        /// Falling from a jump also keeps the left facing.
        /// </summary>
        public void Fall()
        {
            mario.state = new SmallLeftFallingMario(mario);
        }
        public void Stand()
        {
            mario.state = this;
        }

        public bool IsSmall()
        {
            return true;
        }

        public bool IsBig()
        {
            return false;
        }
        int IMarioState.Height
        {
            get
            {
                return sprite.Height;
            }
        }
        int IMarioState.Width
        {
            get
            {
                return sprite.Width;
            }
        }
        public void Fireball()
        {

        }
        public void WallSlideRight()
        {

        }
        public void WallSlideLeft()
        {

        }
    }
}
