/*
 * Handles small Mario running right. The running animation speeds up with Mario's horizontal
 * speed. Pushing left turns into the left skid, and the state drops to idle once the X speed is
 * exactly zero. Changes are made only by assigning new state objects to mario.state, while
 * velocity is left to the caller.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace MarioSprint0
{
    class SmallRightRunningMario : IMarioState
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

        public SmallRightRunningMario(MarioPlayer mario)
        {
            this.mario = mario;
            sprite = MarioFactory.MakeSmallRightRunningMario();
        }

        public void Draw(Vector2 position, Color tintColor)
        {
            sprite.Draw(position, tintColor);
        }

        public void Update()
        {
            // The frame timer shrinks as speed rises. An X of 3.7 truncates to 3, giving
            // Constant.MarioFrameOffset - 3, while at speed 0 the full offset is used. It is set
            // before sprite.Update so the current frame uses it.
            sprite.FrameUpdateTimer = Constant.MarioFrameOffset - (int)(mario.Velocity.X);
            sprite.Update();
        }

        public void TakeDamage()
        {
            mario.state = new DeadMario(mario);
        }
        public float AccelerateRight()
        {
            // Holding right keeps running and just returns the push.
            return 1.5f;

        }

        public float AccelerateLeft()
        {
            // Pushing left while running right enters the left-turning skid, which ends itself
            // once the speed is no longer positive.
            mario.state = new SmallLeftTurningMario(mario);
            return -1.5f;
        }

        public void Idle()
        {
            mario.state = new SmallRightIdleMario(mario);

        }

        public void Jump()
        {
            SoundFactory.PlaySmallJumpSound();
            mario.state = new SmallRightJumpingMario(mario);
            // The new jumping state gets its first Jump call at once, so the lift starts in the
            // same frame as the sound.
            mario.state.Jump();
        }

        public void DetermineGroundState()
        {
            float xVel = mario.Velocity.X;
            // Only an exact zero counts as stopped, so a leftover speed such as 0.01 keeps this
            // state.
            if (xVel == 0.0f)
            {
                // Reuses Idle so stopping follows the same transition as an explicit idle command.
                Idle();
            }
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
            mario.state = new SmallRightFallingMario(mario);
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
