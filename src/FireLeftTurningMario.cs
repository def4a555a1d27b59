/*
 * Runs the fire-form turn while facing left: the turning sprite plays for a fixed number of
 * updates, and then control passes to the left idle state. Each input method replaces
 * MarioPlayer.state with a new state object, so this instance is dropped after any transition.
 * Jump creates the jumping state and forwards the call at once, so the first upward push happens
 * on the same frame.
 */
using Microsoft.Xna.Framework;

namespace MarioSprint0
{
    class FireLeftTurningMario : IMarioState
    {
        IAnimatedSprite sprite;
        MarioPlayer mario;
        public bool inWallSlide { get { return false; } }
        /// <summary>
        /// Counts the updates spent turning. It starts at 0, and the switch to idle happens once it
        /// has reached 10.
        /// </summary>
        int timer = 0;

        public FireLeftTurningMario(MarioPlayer mario)
        {
            this.mario = mario;
            sprite = MarioFactory.MakeFireLeftTurningMario();
        }

        public void Draw(Vector2 position, Color tintColor)
        {
            sprite.Draw(position, tintColor);
        }

        public void Update()
        {
            sprite.Update();
            // The first ten calls raise the timer from 0 to 10, and the eleventh switches to the
            // left idle state. The sprite still advances on that last call.
            if (timer < 10)
                timer++;
            else
                mario.state = new FireLeftIdleMario(mario);
        }

        public void TakeDamage()
        {
            mario.state = new BigToSmallRightMario(mario);
        }

        public float AccelerateRight()
        {
            mario.state = new FireRightRunningMario(mario);
            // The returned value is the horizontal speed for the caller to apply. It is positive
            // here and negated in AccelerateLeft.
            return Constant.MarioRunSpeed;
        }

        public float AccelerateLeft()
        {
            mario.state = new FireLeftRunningMario(mario);
            return -Constant.MarioRunSpeed;
        }

        public void Idle()
        {
            mario.state = new FireRightIdleMario(mario);
        }

        public void Jump()
        {
            SoundFactory.PlayBigJumpSound();
            mario.state = new FireLeftJumpingMario(mario);
            // The call goes to the new state, not to this one, so the jumping state's own Jump
            // logic applies the impulse.
            mario.state.Jump();
        }

        public void DetermineGroundState()
        {
        }

        public void Crouch()
        {
            mario.state = new FireLeftCrouchingMario(mario);
        }

        public void PowerUp()
        {
            // Assigning this keeps the current state unchanged.
            mario.state = this;
        }

        public void MakeSmall()
        {
            mario.state = new SmallLeftTurningMario(mario);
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
            mario.state = new FireLeftFlagpoleMario(mario);
        }


        public void Fall()
        {
            mario.state = new FireLeftFallingMario(mario);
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
        }

        public void WallSlideRight()
        {
        }

        public void WallSlideLeft()
        {
        }
    }
}
