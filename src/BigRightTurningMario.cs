/*
 * Big Mario's turning state while facing right. It plays the turn animation until horizontal
 * velocity is no longer negative, then drops to the idle-right state. Other inputs swap in the
 * matching crouching, jumping, falling, fire, small or dead state. The accelerate calls return a
 * push of 1.5 or -1.5.
 */
using Microsoft.Xna.Framework;

namespace MarioSprint0
{
	class BigRightTurningMario : IMarioState
	{
		IAnimatedSprite sprite;
		MarioPlayer mario;

		public bool inWallSlide { 
			get { return false; } 
		}

		public BigRightTurningMario(MarioPlayer mario)
		{
			this.mario = mario;
			sprite = MarioFactory.MakeBigRightTurningMario();
		}

		public void Draw(Vector2 position, Color tintColor)
		{
			sprite.Draw (position, tintColor);
		}

		public void Update()
		{
			sprite.Update ();
			// This runs after the animation step, so the frame still advances on the update that
			// ends the turn. A speed of exactly 0 also counts as done.
			if(mario.Velocity.X >= 0)
				mario.state = new BigRightIdleMario (mario);
		}

		public void TakeDamage()
		{
			mario.state = new BigToSmallRightMario(mario);
		}

		public float AccelerateRight()
		{
			// The turn goes on while the right push is applied; the test in Update ends it once
			// speed reaches zero or above.
			mario.state = this;
			return 1.5f;
		}

		public float AccelerateLeft()
		{
			mario.state = new BigLeftRunningMario(mario);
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
			mario.state.Jump();
		}

		public void DetermineGroundState()
		{
			// Left empty because leaving this state is handled by the velocity test in Update.
			return;
		}

		public void Crouch()
		{
			mario.state = new BigRightCrouchingMario (mario);
		}

		public void PowerUp()
		{
			mario.state = new FireRightTurningMario (mario);
			mario.SetBigToFireMario ();
		}

		public void MakeSmall()
		{
			mario.state = new SmallRightTurningMario (mario);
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
