/*
 * Big Mario clinging to a wall while facing right; inWallSlide reports true only here. Jump here
 * is a wall jump that sets velocity outright and goes straight to falling. Landing picks running
 * or idle from the sign of horizontal speed. Other events swap in the matching fire, small, dead,
 * flagpole or falling state.
 */
using Microsoft.Xna.Framework;

namespace MarioSprint0
{
	class BigRightWallSlideMario : IMarioState
	{
		IAnimatedSprite sprite;
		MarioPlayer mario;

		public bool inWallSlide { 
			get { return true; } 
		}

		public BigRightWallSlideMario(MarioPlayer mario)
		{
			this.mario = mario;
			sprite = MarioFactory.MakeBigRightWallSlideMario();
		}

		public void Draw(Vector2 position, Color tintColor)
		{
			sprite.Draw (position, tintColor);
		}

		public void Update()
		{
			sprite.Update ();
		}

		public void TakeDamage()
		{
			mario.state = new BigToSmallRightMario(mario);
		}

		public float AccelerateRight()
		{
			return 1.5f;
		}

		public float AccelerateLeft()
		{
			return -1.5f;
		}

		public void Idle()
		{
			mario.state = new BigRightIdleMario (mario);
		}

		public void Jump()
		{
			// Adds 25 to horizontal speed, so 2 becomes 27. Vertical speed is set to -18 whatever
			// it was. The next state is falling, not jumping, so no further jump lift is added.
			mario.Velocity = new Vector2(mario.Velocity.X + 25, -18);
			mario.state = new BigRightFallingMario (mario);
		}

		public void DetermineGroundState()
		{
			float accelerate = mario.Velocity.X;

			// Positive speed runs right, negative speed runs left, and exactly zero stands facing
			// right.
			if (accelerate > 0)
				mario.state = new BigRightRunningMario (mario);
			else if (accelerate < 0)
				mario.state = new BigLeftRunningMario (mario);
			else
				mario.state = new BigRightIdleMario (mario);

		}


		public void Crouch()
		{
			// A crouch request is ignored while sliding.
			mario.state = this;
		}

		public void PowerUp()
		{
			mario.state = new FireRightWallSlideMario (mario);
			mario.SetBigToFireMario ();
		}

		public void MakeSmall()
		{
			mario.state = new SmallRightWallSlideMario (mario);
		}

		public void MakeDead()
		{
			mario.state = new DeadMario (mario);
		}

		public void Reset()
		{
			mario.state = new SmallRightIdleMario (mario);
		}

		public void Flagpole()
		{
			mario.state = new BigRightFlagpoleMario (mario);
		}

		public void Fall()
		{
			mario.state = new BigRightFallingMario (mario);
		}

		public bool IsSmall()
		{
			return false;
		}

		public void Stand()
		{
			mario.state = this;
		}

		public bool IsBig()
		{
			return true;
		}

		int IMarioState.Height
		{
			get { return sprite.Height; }
		}

		int IMarioState.Width
		{
			get { return sprite.Width; }
		}

		public void Fireball(){}

		public void WallSlideRight()
		{

		}

		public void WallSlideLeft()
		{

		}
	}
}
