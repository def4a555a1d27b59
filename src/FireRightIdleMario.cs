/*
 * Represents the fire form standing still facing right and handles most grounded input. Horizontal
 * input moves to a running state and returns the run speed. Jump plays the big jump sound and
 * starts the jumping state. Crouch and Fall lead to their own states, and Fireball wraps this
 * state in a throwing state that comes back here when the throw ends.
 */
using Microsoft.Xna.Framework;

namespace MarioSprint0
{
    class FireRightIdleMario : IMarioState
    {
        IAnimatedSprite sprite;
        MarioPlayer mario;
        public bool inWallSlide { get { return false; } }

        public FireRightIdleMario(MarioPlayer mario)
        {
            this.mario = mario;
            sprite = MarioFactory.MakeFireRightIdleMario();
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
            mario.state = new BigToSmallRightMario(mario);
        }

        public float AccelerateRight()
        {
            mario.state = new FireRightRunningMario(mario);
            // The new state is set before the speed is returned, so the caller applies the speed
            // with the player already in the running state.
            return Constant.MarioRunSpeed;
        }

        public float AccelerateLeft()
        {
            mario.state = new FireLeftRunningMario(mario);
            return -Constant.MarioRunSpeed;
        }

        public void Idle()
        {
            mario.state = this;
        }

        public void Jump()
        {
            SoundFactory.PlayBigJumpSound();
            mario.state = new FireRightJumpingMario(mario);
            // Calling Jump on the newly made jumping state applies its first upward push at once,
            // rather than on the next input.
            mario.state.Jump();
        }

        public void DetermineGroundState()
        {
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
            // Shrinking from standing goes straight to small idle, without the BigToSmall
            // transition that TakeDamage uses.
            mario.state = new SmallRightIdleMario(mario);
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
            // The throwing state returns to this same idle instance, not a new one.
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
