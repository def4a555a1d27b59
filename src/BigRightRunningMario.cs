/*
 * Big Mario's running-right state. Each method answers one input or event by putting a new state
 * object into mario.state, or by leaving things as they are. The accelerate calls return the
 * horizontal push to apply: 1.5 to the right and -1.5 to the left. Pushing left also swaps in the
 * turning-left state on the same call. Update ties the animation timer to the current horizontal
 * speed.
 */
using Microsoft.Xna.Framework;

namespace MarioSprint0
{
	class BigRightRunningMario : IMarioState
	{
		IAnimatedSprite sprite;
		MarioPlayer mario;

		public bool inWallSlide { 
			get { return false; } 
		}

		public BigRightRunningMario (MarioPlayer mario)
		{
			this.mario = mario;
			sprite = MarioFactory.MakeBigRightRunningMario ();
		}

		public void Draw (Vector2 position, Color tintColor)
		{
			sprite.Draw (position, tintColor);
		}

		public void Update()
		{
			// The truncated speed is subtracted from the offset, so a larger speed gives a smaller
			// timer. For Velocity.X 3.7 the timer is MarioFrameOffset minus 3.
			sprite.FrameUpdateTimer = Constant.MarioFrameOffset - (int)mario.Velocity.X;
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
			mario.state = new BigLeftTurningMario(mario);
			return -1.5f;
		}

		public void Idle()
		{
			mario.state = new BigRightIdleMario (mario);
		}

		public void Jump()
		{
			SoundFactory.PlayBigJumpSound();
			mario.state = new BigRightJumpingMario (mario);
			// Jump is called on the new state, so its jump handling runs in this same call and not
			// one frame later.
			mario.state.Jump();
		}

		public void DetermineGroundState()
		{
			float accelerate = mario.Velocity.X;

			// Only an exact zero speed ends running; any small leftover speed keeps this state.
			if (accelerate == 0)
				Idle();
		}

		public void Crouch()
		{
			mario.state = new BigRightCrouchingMario (mario);
		}

		public void PowerUp()
		{
			mario.state = new FireRightRunningMario (mario);
			mario.SetBigToFireMario ();
		}

		public void MakeSmall()
		{
			mario.state = new SmallRightRunningMario (mario);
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

		public void Stand()
		{
			mario.state = this;
		}

		public bool IsSmall()
		{
			return false;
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
