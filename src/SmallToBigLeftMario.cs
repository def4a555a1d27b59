/*
 * Plays small Mario's growing animation while facing left. The constructor stores Mario's velocity
 * and freezes him, and Update advances the sprite for 30 updates. The update after that picks a
 * big left-facing state from the stored velocity, restores that velocity and calls
 * LevelPauseState.SetAllUpdateState. Nearly every command is an empty method during the animation,
 * so input, damage and further power-ups have no effect until it ends.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace MarioSprint0
{
    class SmallToBigLeftMario : IMarioState
    {
        private IAnimatedSprite sprite;
        private MarioPlayer mario;
        /// <summary>
        /// Velocity at the moment of powering up, restored when the animation ends so Mario carries
        /// on as before.
        /// </summary>
        private Vector2 tempVelocity;
        public bool inWallSlide
        {
            get
            {
                return false;
            }
        }

        /// <summary>
        /// Updates left in the animation: 30 updates count it down to 0, and the switch happens on
        /// the 31st.
        /// </summary>
        private int timer = 30;

        public SmallToBigLeftMario(MarioPlayer mario)
        {
            this.mario = mario;
            sprite = MarioFactory.MakeSmallToBigLeftMario();
            tempVelocity = this.mario.Velocity;
            // Zeroing the velocity holds Mario in place while he grows.
            Vector2 noVelocity = new Vector2(0.0f, 0.0f);
            this.mario.Velocity = noVelocity;
        }

        public void Draw(Vector2 position, Color tintColor)
        {
            sprite.Draw(position, tintColor);
        }

        public void Update()
        {
            if (timer > 0)
            {
                sprite.Update();
                timer--;
            }
            else
            {
                // Only an exact zero Y counts as grounded; any other Y, rising or falling, leads
                // to big falling. Saved (-2, 0) gives big left running, (0, 0) big left idle, (1,
                // 0) big left turning and (-2, 3) big left falling.
                if (tempVelocity.Y == 0.0f)
                {
                    // If Y speed is zero but X speed is positive, he was skidding and goes on
                    // skidding.
                    if (tempVelocity.X < 0.0f)
                        mario.state = new BigLeftRunningMario(mario);
                    else if (tempVelocity.X == 0.0f)
                        mario.state = new BigLeftIdleMario(mario);
                    else
                        mario.state = new BigLeftTurningMario(mario);
                }
                else
                    mario.state = new BigLeftFallingMario(mario);

                // The new state is set before the saved velocity is put back, so the big state
                // starts with the speed Mario had when he grew.
                mario.Velocity = tempVelocity;
                // This ends the pause for the rest of the level.
                LevelPauseState.SetAllUpdateState();
            }
        }

        /// <summary>
        /// Empty, so Mario cannot be hurt while growing.
        /// </summary>
        public void TakeDamage()
        {
           
        }
        /// <summary>
        /// Zero acceleration keeps Mario still during the animation.
        /// </summary>
        public float AccelerateRight()
        {
            return 0f;
        }

        public float AccelerateLeft()
        {
            return 0f;
        }
        public void Idle()
        {
        }

        public void DetermineGroundState()
        {

        }
        public void Jump()
        {
        }

        public void Crouch()
        {
        }

        public void PowerUp()
        {

        }

        public void MakeSmall()
        {
           
        }

        public void MakeDead()
        {

        }

        public void Reset()
        {

        }

        public void Flagpole()
        {

        }

        public void Fall()
        {

        }
        public void Stand()
        {
            mario.state = this;
        }

        /// <summary>
        /// Reports neither small nor big while between sizes.
        /// </summary>
        public bool IsSmall()
        {
            return false;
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
