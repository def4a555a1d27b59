/*
 * Handles small Mario clinging to a wall while facing left, and reports inWallSlide as true. A
 * jump here kicks Mario away with a fixed speed and sends him to falling. Landing chooses running
 * or idle from the X speed. A power-up goes straight to the big wall-slide state instead of the
 * growing animation, so no pause is involved.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace MarioSprint0
{
    class SmallLeftWallSlideMario : IMarioState
    {
        private IAnimatedSprite sprite;
        private MarioPlayer mario;
        /// <summary>
        /// True marks this state as a wall slide for code that reads the flag.
        /// </summary>
        public bool inWallSlide
        {
            get
            {
                return true;
            }
        }

        public SmallLeftWallSlideMario(MarioPlayer mario)
        {
            this.mario = mario;
            sprite = MarioFactory.MakeSmallLeftWallSlideMario();
        }

        public void Draw(Vector2 position, Color tintColor)
        {
            sprite.Draw(position, tintColor);
        }

        public void Update()
        {
            sprite.Update();
        }

        public void TakeDamage()
        {
            mario.state = new DeadMario(mario);
        }

        /// <summary>
        /// Horizontal input returns the push without leaving the wall slide.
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
            // Y is set outright to -18 rather than added to, and X moves 25 further left, so an X
            // of 0 becomes (-25, -18). The state then becomes left falling.
            mario.Velocity = new Vector2(mario.Velocity.X - 25f, -18f);
            mario.state = new SmallLeftFallingMario(mario);
        }

        public void DetermineGroundState()
        {
            float xVel = mario.Velocity.X;
            // Landing from the slide picks a state by the sign of the X speed; exactly 0 gives
            // left idle.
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
            // Goes straight to BigLeftWallSlideMario, and only afterwards calls SetBigToFireMario
            // on the player, so that call sees the new state already in place.
            mario.state = new BigLeftWallSlideMario(mario);
            mario.SetBigToFireMario();
        }

        public void MakeSmall()
        {
            // Creates a fresh instance of this same state, so the sprite is rebuilt by
            // MarioFactory.
            mario.state = new SmallLeftWallSlideMario(mario);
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
            // The flagpole takes over from any wall slide.
            mario.state = new SmallLeftFlagpoleMario(mario);
        }

        public void Fall()
        {
            mario.state = new SmallLeftFallingMario(mario);
        }

        public bool IsSmall()
        {
            return true;
        }
        public void Stand()
        {
            mario.state = this;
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
