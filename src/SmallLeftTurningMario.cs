/*
 * Handles small Mario skidding to face left, entered when pushed left while running right. Update
 * animates and watches the X speed, switching to left idle once the speed is no longer positive.
 * Pushing right again cancels the skid into right running. Other commands follow the same
 * transitions as the standing and running states.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace MarioSprint0
{
    class SmallLeftTurningMario : IMarioState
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

        public SmallLeftTurningMario(MarioPlayer mario)
        {
            this.mario = mario;
            sprite = MarioFactory.MakeSmallLeftTurningMario();
        }

        public void Draw(Vector2 position, Color tintColor)
        {
            sprite.Draw(position, tintColor);
        }

        public void Update()
        {
            sprite.Update();
            // The skid lasts while X speed is still positive: 0.5 keeps skidding, while 0 or -0.5
            // switch to left idle on this Update. The sprite is advanced first, so the last skid
            // frame still updates before the switch.
            if (mario.Velocity.X <= 0)
            {
                mario.state = new SmallLeftIdleMario(mario);
            }
        }

        public void TakeDamage()
        {
            mario.state = new DeadMario(mario);
        }

        public float AccelerateRight()
        {
            // Pressing right again abandons the skid and runs right at once.
            mario.state = new SmallRightRunningMario(mario);
            return 1.5f;
        }

        public float AccelerateLeft()
        {
            // Reassigning this instance keeps the skid going while left is held, and the -1.5 is
            // returned for the caller to apply.
            mario.state = this;
            return -1.5f;
        }

        public void Idle()
        {
            mario.state = new SmallLeftIdleMario(mario);
        }

        public void Jump()
        {
            SoundFactory.PlaySmallJumpSound();
            mario.state = new SmallLeftJumpingMario(mario);
            // A jump from the skid starts the left jump and applies its first lift at once.
            mario.state.Jump();
        }

        /// <summary>
        /// Empty: leaving the skid is decided in Update from the X speed, not here.
        /// </summary>
        public void DetermineGroundState()
        {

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
