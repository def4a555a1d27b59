/*
 * Covers the fire form running to the right. The animation timing follows the player's horizontal
 * velocity, and a left input passes through the left turning state. DetermineGroundState drops to
 * idle once the horizontal velocity is exactly zero. Jump, Crouch, Fall and Fireball lead to their
 * own states, and the throwing state returns to this running instance.
 */
using Microsoft.Xna.Framework;

namespace MarioSprint0
{
    class FireRightRunningMario : IMarioState
    {
        IAnimatedSprite sprite;
        MarioPlayer mario;
        public bool inWallSlide { get { return false; } }

        public FireRightRunningMario(MarioPlayer mario)
        {
            this.mario = mario;
            sprite = MarioFactory.MakeFireRightRunningMario();
        }

        public void Draw(Vector2 position, Color tintColor)
        {
            sprite.Draw(position, tintColor);
        }

        public void Update()
        {
            // The frame timer is set lower as the velocity rises. With MarioFrameOffset at 10 and
            // an X velocity of 4.7, the cast truncates to 4 and the timer becomes 6. A negative
            // velocity would raise it instead.
            sprite.FrameUpdateTimer = Constant.MarioFrameOffset - (int)mario.Velocity.X;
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
            // Reversing goes through the turning state first, while still returning the leftward
            // speed.
            mario.state = new FireLeftTurningMario(mario);
            return -Constant.MarioRunSpeed;
        }

        public void Idle()
        {
            mario.state = new FireRightIdleMario(mario);
        }

        public void Jump()
        {
            SoundFactory.PlayBigJumpSound();
            mario.state = new FireRightJumpingMario(mario);
            mario.state.Jump();
        }

        public void DetermineGroundState()
        {
            float speed = mario.Velocity.X;
            // Only an exact 0 counts as stopped, so any small remaining velocity keeps the running
            // state.
            if (speed == 0)
                this.Idle();
        }

        public void Crouch()
        {
            mario.state = new FireRightCrouchingMario(mario);
        }

        public void PowerUp()
        {
            mario.state = this;
        }

        public void MakeSmall()
        {
            mario.state = new SmallRightRunningMario(mario);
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
