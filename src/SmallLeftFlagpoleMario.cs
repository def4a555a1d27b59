/*
 * Holds small Mario on the flagpole, facing left, for a short countdown, then sets him running
 * right with the victory behaviour. Most input is ignored here: damage, death, falling and
 * standing all keep this state, and horizontal input returns no speed.
 */
using Microsoft.Xna.Framework;

namespace MarioSprint0
{
    class SmallLeftFlagpoleMario : IMarioState
    {
        IAnimatedSprite sprite;
        MarioPlayer mario;
        /// <summary>
        /// The number of updates left before the exit; it starts at 10.
        /// </summary>
        int victoryTimer;
        public bool inWallSlide { get { return false; } }
        public SmallLeftFlagpoleMario(MarioPlayer mario)
        {
            this.mario = mario;
            sprite = MarioFactory.MakeSmallLeftFlagpoleMario();
            victoryTimer = 10;
        }

        public void Draw(Vector2 position, Color tintColor)
        {
            sprite.Draw(position, tintColor);
        }

        public void Update()
        {
            // The sprite is not advanced here. Ten Updates take the timer from 10 to 0. The
            // eleventh switches to SmallRightRunningMario and then calls SetVictoryMario, in that
            // order.
            if (victoryTimer == 0)
            {
                mario.state = new SmallRightRunningMario(mario);
                mario.SetVictoryMario();
            }
            else
                victoryTimer--;
        }

        public void TakeDamage()
        {
            // Damage is ignored during the flagpole sequence.
            mario.state = this;
        }

        public float AccelerateRight()
        {
            return 0.0f;
        }

        public float AccelerateLeft()
        {
            return 0.0f;
        }

        public void Idle()
        {
            mario.state = new SmallLeftIdleMario(mario);
        }

        public void Jump()
        {
        }

        public void DetermineGroundState()
        {
            mario.state = this;
        }

        public void Crouch()
        {
            mario.state = this;
        }

        public void PowerUp()
        {
            // A power-up still starts the small-to-big transition, which leaves the flagpole
            // state.
            mario.state = new SmallToBigLeftMario(mario);
        }

        public void MakeSmall()
        {
            mario.state = this;
        }

        public void MakeDead()
        {
            // Death is ignored as well, so only Idle, PowerUp and Reset can end the countdown
            // early.
            mario.state = this;
        }

        public void Reset()
        {
            mario.state = new SmallRightIdleMario(mario);
        }

        public void Flagpole()
        {
            mario.state = this;
        }


        public void Fall()
        {
            mario.state = this;
        }


        public void Stand()
        {
            mario.state = this;
        }

        public bool IsSmall() { return true; }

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
