/*
 * Plays the fire-form turn toward the right for a set number of updates, then changes to an idle
 * state. Any input during the turn replaces mario.state with a new state object, which leaves this
 * instance behind. Jump also forwards the call into the jumping state, so the lift starts
 * immediately.
 */
using Microsoft.Xna.Framework;

namespace MarioSprint0
{
    class FireRightTurningMario : IMarioState
    {
        IAnimatedSprite sprite;
        MarioPlayer mario;
        public bool inWallSlide { get { return false; } }
        /// <summary>
        /// Counts turn updates from 0; the state ends on the update after the count reaches 10.
        /// </summary>
        int timer = 0;

        public FireRightTurningMario(MarioPlayer mario)
        {
            this.mario = mario;
            sprite = MarioFactory.MakeFireRightTurningMario();
        }

        public void Draw(Vector2 position, Color tintColor)
        {
            sprite.Draw(position, tintColor);
        }

        public void Update()
        {
            sprite.Update();
            // Calls 1 through 10 raise the timer to 10. The 11th call advances the sprite one last
            // time and then switches state.
            if (timer < 10)
                timer++;
            else
                mario.state = new FireRightIdleMario(mario);
        }

        public void TakeDamage()
        {
            mario.state = new BigToSmallLeftMario(mario);
        }

        public float AccelerateRight()
        {
            mario.state = new FireRightRunningMario(mario);
            // Horizontal input ends the turn early, choosing running in the pressed direction and
            // returning the matching signed speed.
            return Constant.MarioRunSpeed;
        }

        public float AccelerateLeft()
        {
            mario.state = new FireLeftRunningMario(mario);
            return -Constant.MarioRunSpeed;
        }

        public void Idle()
        {
            mario.state = new FireLeftIdleMario(mario);
        }

        public void Jump()
        {
            SoundFactory.PlayBigJumpSound();
            mario.state = new FireRightJumpingMario(mario);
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
            // PowerUp keeps this state unchanged.
            mario.state = this;
        }

        public void MakeSmall()
        {
            // Shrinking keeps the turn by moving to the small turning state.
            mario.state = new SmallRightTurningMario(mario);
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
        }

        public void WallSlideRight()
        {
        }

        public void WallSlideLeft()
        {
        }
    }
}
