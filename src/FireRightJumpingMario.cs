/*
 * Handles the rising part of a fire-form jump facing right. Each Update lowers jumpTimer. Each
 * Jump call while time remains adds Constant.MarioJump to the vertical velocity, so repeated calls
 * keep adding lift until the time runs out, and the next Jump after that switches to falling.
 * Landing chooses a ground state from the horizontal velocity, and Fireball wraps this state in a
 * throwing state.
 */
using Microsoft.Xna.Framework;

namespace MarioSprint0
{
    class FireRightJumpingMario : IMarioState
    {
        IAnimatedSprite sprite;
        MarioPlayer mario;
        public bool inWallSlide { get { return false; } }

        /// <summary>
        /// The number of updates left in which Jump still adds lift. It starts at 10 and keeps
        /// dropping below 0 if Update keeps running, which the &gt; 0 check allows for.
        /// </summary>
        int jumpTimer = 10;
        public FireRightJumpingMario(MarioPlayer mario)
        {
            this.mario = mario;
            sprite = MarioFactory.MakeFireRightJumpingMario();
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
            mario.state = new BigToSmallRightMario(mario);
        }

        public float AccelerateRight()
        {
            return Constant.MarioRunSpeed;
        }

        public float AccelerateLeft()
        {
            return -Constant.MarioRunSpeed;
        }

        public void Idle()
        {
            mario.state = new FireRightIdleMario(mario);
        }

        public void Jump()
        {
            // With jumpTimer at 10, ten Updates bring it to 0, and the Jump after that moves to
            // falling instead of adding velocity.
            if (jumpTimer > 0)
            {
                mario.Velocity = new Vector2(mario.Velocity.X, mario.Velocity.Y + Constant.MarioJump);
            }
            else
            {
                mario.state = new FireRightFallingMario(mario);
            }
        }

        public void DetermineGroundState()
        {
            float speed = mario.Velocity.X;
            // Landing uses the sign of the X velocity; 0 gives right idle.
            if (speed > 0)
                mario.state = new FireRightRunningMario(mario);
            else if (speed < 0)
                mario.state = new FireLeftRunningMario(mario);
            else
                mario.state = new FireRightIdleMario(mario);
        }

        public void Crouch()
        {
            // Crouch is ignored in the air.
            mario.state = this;
        }

        public void PowerUp()
        {
            mario.state = this;
        }

        public void MakeSmall()
        {
            mario.state = new SmallRightJumpingMario(mario);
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
            mario.state = new FireRightFlagpoleMario(mario);
        }


        public void Fall()
        {
            mario.state = new FireRightFallingMario(mario);
        }


        public void Stand()
        {
            mario.state = this;
        }

        public bool IsSmall() { return false; }
        public bool IsBig() { return false; }

        int IMarioState.Height
        {
            get { return sprite.Height; }
        }

        int IMarioState.Width
        {
            get { return sprite.Width; }
        }

        public void Fireball()
        {
            mario.state = new FireRightThrowingMario(mario, this);
        }

        public void WallSlideRight()
        {
        }

        public void WallSlideLeft()
        {
        }
    }
}
