/*
 * Plays small Mario's growing animation while facing right. The constructor stores Mario's
 * velocity and freezes him, and Update advances the sprite for 30 updates. The update after that
 * picks a big right-facing state from the stored velocity, restores that velocity and calls
 * LevelPauseState.SetAllUpdateState. Nearly every command is an empty method during the animation,
 * so input, damage and further power-ups have no effect until it ends.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace MarioSprint0
{
    class SmallToBigRightMario : IMarioState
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

        public SmallToBigRightMario(MarioPlayer mario)
        {
            this.mario = mario;
            sprite = MarioFactory.MakeSmallToBigRightMario();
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
                // Only an exact zero Y counts as grounded; any other Y leads to big falling. Saved
                // (2, 0) gives big right running, (0, 0) big right idle, (-1, 0) big right turning
                // and (0, -3) big right falling.
                if (tempVelocity.Y == 0.0f)
                {
                    // If Y speed is zero but X speed is negative, he was skidding and goes on
                    // skidding.
                    if (tempVelocity.X > 0.0f)
                        mario.state = new BigRightRunningMario(mario);
                    else if (tempVelocity.X == 0.0f)
                        mario.state = new BigRightIdleMario(mario);
                    else
                        mario.state = new BigRightTurningMario(mario);
                }
                else
                    mario.state = new BigRightFallingMario(mario);

                // The new state is set before the saved velocity is put back, so the big state
                // starts with Mario's earlier speed.
                mario.Velocity = tempVelocity;
                // This releases the level pause.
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
