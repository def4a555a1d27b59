/*
 * Handles small Mario sliding down the flagpole on its right-hand side. Building the state sets a
 * fixed downward velocity and tells LevelPauseState to enter victory. While on the pole,
 * horizontal input gives no acceleration, and damage, jumping and falling keep this instance.
 * DetermineGroundState swaps in a still flagpole sprite. ChangeToLeft, from IDownFlagpole, moves
 * Mario to the other side of the pole once and hands over to the left flagpole state.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace MarioSprint0
{
    class SmallRightFlagpoleMario : IMarioState, IDownFlagpole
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
        /// <summary>
        /// Zero X and a Y of 6, which is downward here since jumps use negative Y.
        /// </summary>
        private Vector2 flagpoleVelocity = new Vector2(0f, 6f);
        /// <summary>
        /// Guards ChangeToLeft so the side switch and position shift happen at most once for this
        /// instance.
        /// </summary>
        private bool changedSides = false;

        public SmallRightFlagpoleMario(MarioPlayer mario)
        {
            this.mario = mario;
            sprite = MarioFactory.MakeSmallRightFlagpoleMario();
            this.mario.Velocity = flagpoleVelocity;
            // Victory is set as soon as the state is built, so creating it is enough to trigger
            // that state.
            LevelPauseState.SetVictoryState();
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
            // Damage is ignored while on the pole.
            mario.state = this;
        }

        /// <summary>
        /// Returning 0 means left or right input cannot move Mario off the pole.
        /// </summary>
        public float AccelerateRight()
        {
            return 0;
        }

        public float AccelerateLeft()
        {
            return 0;
        }

        public void Idle()
        {
            mario.state = new SmallRightIdleMario(mario);
        }

        public void Jump()
        {
            mario.state = this;
        }

        public void DetermineGroundState()
        {
            // Reaching the ground keeps this state but replaces the sliding sprite with a static
            // one, so the animation stops while Mario stays on the pole.
            sprite = MarioFactory.MakeSmallRightStaticFlagpoleMario();
            mario.state = this;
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
            mario.state = this;
        }
        public void ChangeToLeft()
        {
            if(!changedSides)
            {
                mario.state = new SmallLeftFlagpoleMario(mario);
                Vector2 pos = mario.Position;
                // Finds the tile column of width 16 times Constant.Scale that Mario is in, plus
                // his offset inside it. It then places him that same offset before the start of
                // column x+2, mirroring him across the right edge of his column. With a tile of
                // 32, an X of 70 gives x = 2, difference = 6 and a new X of 4*32-6 = 122.
                int x = (int)(pos.X / (16f * Constant.Scale));
                float difference = pos.X - (x * 16f * Constant.Scale);
                pos.X = (x + 2) * 16f * Constant.Scale - difference;
                mario.Position = pos;
                // Set last so a second call finds the flag and does nothing.
                changedSides = true;
            }
        }

        public void Fall()
        {
            mario.state = this;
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
