/*
 * Holds small Mario standing still and facing left. It is one of the state objects that
 * MarioPlayer keeps in its state field. Each input is handled by replacing that field: movement
 * swaps in a running state and returns the signed acceleration, and a jump plays the sound and
 * hands off to a fresh jumping state. Commands that need no change reassign this same instance, so
 * its sprite keeps animating.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace MarioSprint0
{
    class SmallLeftIdleMario : IMarioState
    {


        /// <summary>
        /// Animation built by MarioFactory for this pose; Draw, Update, Height and Width all read
        /// it, so this state's size is the sprite's size.
        /// </summary>
        private IAnimatedSprite sprite;
        /// <summary>
        /// The player whose state field each transition overwrites; every new state is given this
        /// same player.
        /// </summary>
        private MarioPlayer mario;

        public bool inWallSlide
        {
            get
            {
                return false;
            }
        }

        public SmallLeftIdleMario(MarioPlayer mario)
        {
            this.mario = mario;
            sprite = MarioFactory.MakeSmallLeftIdleMario();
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
        /// The state changes first, and then 1.5 is returned for the caller to use as the push to
        /// the right.
        /// </summary>
        public float AccelerateRight()
        {
            mario.state = new SmallRightRunningMario(mario);
            return 1.5f;
        }

        public float AccelerateLeft()
        {
            mario.state = new SmallLeftRunningMario(mario);
            return -1.5f;
        }

        public void Idle()
        {
           
            mario.state = this;

        }

        public void Jump()
        {
            SoundFactory.PlaySmallJumpSound();
            // The jumping state is installed first and then its Jump runs through mario.state, so
            // the first upward push comes from the new state's timer logic within this same call.
            mario.state = new SmallLeftJumpingMario(mario);
            mario.state.Jump();

        }

        /// <summary>
        /// Empty, because a standing Mario has no ground decision to make.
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

        /// <summary>
        /// Reset faces Mario right, whichever way he faces now.
        /// </summary>
        public void Reset()
        {
            mario.state = new SmallRightIdleMario(mario);
        }

        public void Flagpole()
        {
            mario.state = new SmallLeftFlagpoleMario(mario);
        }

        /// <summary>
        /// Walking off an edge keeps the left facing in the air.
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
