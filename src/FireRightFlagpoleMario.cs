/*
 * Drives the fire form sliding down the right side of the flagpole. The constructor sets a fixed
 * downward velocity and puts the level into its victory state. Most input methods then keep this
 * state, so the slide is not interrupted. DetermineGroundState swaps in the static flagpole
 * sprite, and ChangeToLeft moves the player across to the left-side flagpole state.
 */
using Microsoft.Xna.Framework;

namespace MarioSprint0
{
    class FireRightFlagpoleMario : IMarioState, IDownFlagpole
    {
        IAnimatedSprite sprite;
        MarioPlayer mario;
        public bool inWallSlide { get { return false; } }
        /// <summary>
        /// Velocity of 6 on Y and 0 on X, applied to the player on entry.
        /// </summary>
        Vector2 flagpoleVelocity = new Vector2(0, 6f);
        /// <summary>
        /// Guards ChangeToLeft so that this instance performs the side change only once.
        /// </summary>
        bool changedSides = false;

        public FireRightFlagpoleMario(MarioPlayer mario)
        {
            this.mario = mario;
            sprite = MarioFactory.MakeFireRightFlagpoleMario();
            this.mario.Velocity = flagpoleVelocity;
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
            mario.state = this;
        }

        public float AccelerateRight()
        {
            // Horizontal input gives no speed while on the pole.
            return 0.0f;
        }

        public float AccelerateLeft()
        {
            return 0.0f;
        }

        public void Idle()
        {
            mario.state = new FireRightIdleMario(mario);
        }

        public void Jump()
        {
        }

        public void DetermineGroundState()
        {
            // Only the sprite changes here; the state stays this flagpole instance.
            sprite = MarioFactory.MakeFireRightStaticFlagpoleMario();
            mario.state = this;
        }

        public void Crouch()
        {
            mario.state = this;
        }

        public void PowerUp()
        {
            mario.state = this;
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
            if (!changedSides)
            {
                mario.state = new FireLeftFlagpoleMario(mario);
                Vector2 p = mario.Position;
                // Reflects X across the right edge of the tile the player is in. With 16 * Scale =
                // 32 and X = 100: the tile is 3, the offset is 4, and the new X is 5 * 32 - 4 =
                // 156, which is 28 past the edge at 128, just as 100 was 28 before it.
                int prevTileNumX = (int)(p.X / (16f * Constant.Scale));
                float prevMarioOffsetX = p.X - prevTileNumX * 16f * Constant.Scale;
                p.X = (prevTileNumX + 2) * 16f * Constant.Scale - prevMarioOffsetX;
                mario.Position = p;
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
