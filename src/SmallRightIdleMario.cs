/*
 * Holds small Mario standing still and facing right, which is the state Reset leads to from the
 * other small states shown. Movement input swaps in a running state and returns the signed
 * acceleration. A jump plays the sound and starts a right jump at once. Commands that change
 * nothing for a small, grounded Mario reassign this same instance.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace MarioSprint0
{
    class SmallRightIdleMario : IMarioState
    {


        /// <summary>
        /// Animation from MarioFactory; Draw, Update, Height and Width all read it.
        /// </summary>
        private IAnimatedSprite sprite;
        /// <summary>
        /// Player whose state field every transition replaces.
        /// </summary>
        private MarioPlayer mario;

        public bool inWallSlide
        {
            get
            {
                return false;
            }
        }

        public SmallRightIdleMario(MarioPlayer mario)
        {
            this.mario = mario;
            sprite = MarioFactory.MakeSmallRightIdleMario();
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
        public float AccelerateRight()
        {
            
            // Starting to move right enters running and returns +1.5 for the caller.
            mario.state = new SmallRightRunningMario(mario);
            return 1.5f;
        }

        public float AccelerateLeft()
        {
            // Moving left from a stand goes straight to left running, with no skid state in
            // between.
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
            mario.state = new SmallRightJumpingMario(mario);
            // The jumping state is installed and then its own Jump is called, so the first lift is
            // applied in this call.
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
            // Already the reset pose, so this instance is kept.
            mario.state = this;
        }

        public void Flagpole()
        {
            mario.state = new SmallRightFlagpoleMario(mario);
        }

        public void Fall()
        {
            // Walking off an edge keeps the right facing in the air.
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
