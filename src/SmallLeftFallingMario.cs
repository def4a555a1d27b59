/*
 * Handles small Mario falling while facing left. Damage leads straight to DeadMario rather than to
 * a shrinking transition, while a power-up starts the small-to-big transition. Horizontal input in
 * the air returns the run speed. Wall contact changes to a small wall-slide state, and landing
 * picks running or idle from the horizontal velocity.
 */
using Microsoft.Xna.Framework;


namespace MarioSprint0
{
    class SmallLeftFallingMario : IMarioState
    {
        IAnimatedSprite sprite;
        MarioPlayer mario;
        public bool inWallSlide { get { return false; } }
        public SmallLeftFallingMario(MarioPlayer mario)
        {
            this.mario = mario;
            sprite = MarioFactory.MakeSmallLeftFallingMario();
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
            // The run speed is returned without a state change, so the player can steer while
            // still falling.
            return Constant.MarioRunSpeed;
        }

        public float AccelerateLeft()
        {
            return -Constant.MarioRunSpeed;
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
            float speed = mario.Velocity.X;
            // The sign of the X velocity decides: positive gives small right running, negative
            // gives small left running, and 0 gives small left idle.
            if (speed > 0)
                mario.state = new SmallRightRunningMario(mario);
            else if (speed < 0)
                mario.state = new SmallLeftRunningMario(mario);
            else
                mario.state = new SmallLeftIdleMario(mario);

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
            // This state is already small, so MakeSmall keeps it.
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
            // Either wall direction ends the fall with the matching small wall-slide state.
            mario.state = new SmallRightWallSlideMario(mario);
        }

        public void WallSlideLeft()
        {
            mario.state = new SmallLeftWallSlideMario(mario);
        }
    }
}
