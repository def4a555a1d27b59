/*
 * Handles small right-facing Mario in the air after a jump ends or he leaves a ledge. It is drawn
 * with the right jumping sprite. Jump is ignored, so no extra lift is given in the air, and
 * repeated Fall calls keep this instance. It leaves on landing, where DetermineGroundState picks
 * running or idle from the X speed, or on touching a wall, where the wall-slide methods pick the
 * side.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace MarioSprint0
{
    class SmallRightFallingMario : IMarioState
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

        public SmallRightFallingMario(MarioPlayer mario)
        {
            this.mario = mario;
            // Reuses the jumping animation for the falling pose.
            sprite = MarioFactory.MakeSmallRightJumpingMario();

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
        /// Steering in the air returns the push but keeps the falling state.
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

            mario.state = new SmallRightIdleMario(mario);
        }

        /// <summary>
        /// Empty, so a falling Mario gets no lift from the jump button.
        /// </summary>
        public void Jump()
        {
        }

        public void DetermineGroundState()
        {
            float xVel = mario.Velocity.X;
            // The X speed decides the landing state: positive gives right running, negative left
            // running, and exactly 0 right idle.
            if (xVel > 0.0f)
                mario.state = new SmallRightRunningMario(mario);
            else if (xVel < 0.0f)
                mario.state = new SmallLeftRunningMario(mario);
            else
                mario.state = new SmallRightIdleMario(mario);
        }

        public void Crouch()
        {
            mario.state = this;
        }

        public void PowerUp()
        {
            mario.state = new SmallToBigRightMario(mario);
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
            mario.state = new SmallRightFlagpoleMario(mario);
        }

        public void Fall()
        {
            // Already falling, so the same instance is kept and its sprite is not restarted.
            mario.state = this;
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
            // Touching a wall on the right while falling switches to right wall slide; from there
            // a Jump can kick off the wall.
            mario.state = new SmallRightWallSlideMario(mario);
        }
        public void WallSlideLeft()
        {
            // Same for a wall on the left, which also turns Mario to face left.
            mario.state = new SmallLeftWallSlideMario(mario);
        }

    }
}
