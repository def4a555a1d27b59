/*
 * Represents the fire form on a wall while facing left. inWallSlide reports true, which lets other
 * code tell this state apart from the others. Horizontal input returns the run speed without
 * leaving the slide. A jump sets a fixed launch velocity and passes to falling, and landing picks
 * running or idle from the horizontal velocity.
 */
using Microsoft.Xna.Framework;

namespace MarioSprint0
{
    class FireLeftWallSlideMario : IMarioState
    {
        IAnimatedSprite sprite;
        MarioPlayer mario;
        public bool inWallSlide { get { return true; } }

        public FireLeftWallSlideMario(MarioPlayer mario)
        {
            this.mario = mario;
            sprite = MarioFactory.MakeFireLeftWallSlideMario();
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
            mario.state = new BigToSmallLeftMario(mario);
        }

        public float AccelerateRight()
        {
            return Constant.MarioRunSpeed;
        }

        public float AccelerateLeft()
        {
            return -Constant.MarioRunSpeed;
        }

        public void Idle()
        {
            mario.state = new FireLeftIdleMario(mario);
        }

        public void Jump()
        {
            // Subtracts 25 from the current horizontal velocity and replaces the vertical velocity
            // with -18 rather than adding to it. For example, X = 3 becomes -22, whatever the
            // earlier vertical speed was. The falling state then takes over.
            mario.Velocity = new Vector2(mario.Velocity.X - 25f, -18f);
            mario.state = new FireLeftFallingMario(mario);
        }

        public void DetermineGroundState()
        {
            // The ground state is chosen by the sign of the X velocity: 4 gives right running, -2
            // gives left running, and exactly 0 gives left idle.
            float speed = mario.Velocity.X;
            if (speed > 0)
                mario.state = new FireRightRunningMario(mario);
            else if (speed < 0)
                mario.state = new FireLeftRunningMario(mario);
            else
                mario.state = new FireLeftIdleMario(mario);
        }

        public void Crouch()
        {
            mario.state = this;
        }

        public void PowerUp()
        {
            // A fresh wall-slide state is assigned before SetBigToFireMario runs on the player.
            mario.state = new FireLeftWallSlideMario(mario);
            mario.SetBigToFireMario();
        }

        public void MakeSmall()
        {
            mario.state = new SmallLeftWallSlideMario(mario);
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
            mario.state = new FireLeftFlagpoleMario(mario);
        }


        public void Fall()
        {
            mario.state = new FireLeftFallingMario(mario);
        }

        public bool IsSmall() { return false; }

        public void Stand()
        {
            mario.state = this;
        }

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
            // Repeated slide requests keep this same object, so no new sprite is created.
            mario.state = this;
        }

        public void WallSlideLeft()
        {
            mario.state = this;
        }
    }
}
