/*
 * Models the fire form in the air, facing right. Horizontal input returns the run speed without
 * changing state, and Jump is ignored. When the player lands, DetermineGroundState chooses running
 * or idle from the horizontal velocity. Wall contact hands over to a wall-slide state, and a
 * fireball wraps this state in a throwing state that returns to it afterward.
 */
using Microsoft.Xna.Framework;

namespace MarioSprint0
{
    class FireRightFallingMario : IMarioState
    {
        IAnimatedSprite sprite;
        MarioPlayer mario;
        public bool inWallSlide { get { return false; } }

        public FireRightFallingMario(MarioPlayer mario)
        {
            this.mario = mario;
            sprite = MarioFactory.MakeFireRightFallingMario();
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
            mario.state = new BigToSmallRightMario(mario);
        }

        public float AccelerateRight()
        {
            // Returns the run speed for the caller to apply, so steering in the air is possible
            // while the falling sprite stays.
            return Constant.MarioRunSpeed;
        }

        public float AccelerateLeft()
        {
            return -Constant.MarioRunSpeed;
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
            // Picks by sign: a positive X velocity gives right running, a negative one gives left
            // running, and exactly 0 gives right idle.
            float speed = mario.Velocity.X;
            if (speed > 0)
                mario.state = new FireRightRunningMario(mario);
            else if (speed < 0)
                mario.state = new FireLeftRunningMario(mario);
            else
                mario.state = new FireRightIdleMario(mario);
        }

        /// <summary>
        /// Crouch has no effect while falling.
        /// </summary>
        public void Crouch()
        {
        }

        public void PowerUp()
        {
            mario.state = this;
        }

        public void MakeSmall()
        {
            mario.state = new SmallRightFallingMario(mario);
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
            // Passes this instance as the state to restore once the throw ends.
            mario.state = new FireRightThrowingMario(mario, this);
        }

        public void WallSlideRight()
        {
            mario.state = new FireRightWallSlideMario(mario);
        }

        public void WallSlideLeft()
        {
            mario.state = new FireLeftWallSlideMario(mario);
        }
    }
}
