/*
 * Represents the fire form sliding on a wall facing right, with inWallSlide reporting true.
 * Horizontal input returns the run speed while the player stays in the slide. A jump launches with
 * a fixed velocity and changes to falling. When the player lands, DetermineGroundState picks a
 * running or idle state from the horizontal velocity.
 */
using Microsoft.Xna.Framework;

namespace MarioSprint0
{
    class FireRightWallSlideMario : IMarioState
    {
        IAnimatedSprite sprite;
        MarioPlayer mario;
        public bool inWallSlide { get { return true; } }

        public FireRightWallSlideMario(MarioPlayer mario)
        {
            this.mario = mario;
            sprite = MarioFactory.MakeFireRightWallSlideMario();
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
            // Adds 25 to the horizontal velocity and sets the vertical velocity to -18 outright. X
            // = -3 becomes 22, the opposite push to the left slide's -25.
            mario.Velocity = new Vector2(mario.Velocity.X + 25f, -18f);
            mario.state = new FireRightFallingMario(mario);
        }

        public void DetermineGroundState()
        {
            float speed = mario.Velocity.X;
            // 0.5 gives right running, -0.5 gives left running, and 0 gives right idle.
            if (speed > 0)
                mario.state = new FireRightRunningMario(mario);
            else if (speed < 0)
                mario.state = new FireLeftRunningMario(mario);
            else
                mario.state = new FireRightIdleMario(mario);
        }

        public void Crouch()
        {
            // Crouch leaves the slide as it is.
            mario.state = this;
        }

        public void PowerUp()
        {
            // A new right wall-slide state is set first, and then SetBigToFireMario is called on
            // the player.
            mario.state = new FireRightWallSlideMario(mario);
            mario.SetBigToFireMario();
        }

        public void MakeSmall()
        {
            // Shrinking keeps the slide through the small right wall-slide state.
            mario.state = new SmallRightWallSlideMario(mario);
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
            mario.state = new FireRightFallingMario(mario);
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
        }

        public void WallSlideLeft()
        {
        }
    }
}
