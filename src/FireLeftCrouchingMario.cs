/*
 * Fire Mario crouching while facing left. On construction it stores his standing position, then
 * lowers him to a crouch position. Update keeps him pinned there. Exits to standing, jumping,
 * flagpole or shrink states put the standing position back before the new state is made. The
 * accelerate calls show the idle sprite but return no push and keep the crouch.
 */
using Microsoft.Xna.Framework;

namespace MarioSprint0
{
	class FireLeftCrouchingMario : IMarioState
	{
		IAnimatedSprite sprite;
		MarioPlayer mario;
		/// <summary>
		/// originalPosition is where he stood; crouchingPosition is the same X, lowered.
		/// </summary>
		Vector2 originalPosition, crouchingPosition;

		public bool inWallSlide { 
			get { return false; } 
		}

		public FireLeftCrouchingMario(MarioPlayer mario)
		{
			this.mario = mario;
			sprite = MarioFactory.MakeFireLeftCrouchingMario ();

			originalPosition = this.mario.Position;

			// Y grows by (BigMarioHeight - CrouchingMarioHeight) * Scale, so the shorter crouch
			// sprite sits lower.
			crouchingPosition = new Vector2(this.mario.Position.X, this.mario.Position.Y + (Constant.BigMarioHeight-Constant.CrouchingMarioHeight)*Constant.Scale);

			this.mario.Position = crouchingPosition;
		}

		public void Draw(Vector2 position, Color tintColor)
		{
			sprite.Draw (position, tintColor);
		}

		public void Update()
		{
			// Both the position and the crouch sprite are reset on every call. This undoes the
			// standing position and idle sprite that an accelerate call set since the last update.
			mario.Position = crouchingPosition;
			sprite = MarioFactory.MakeFireLeftCrouchingMario();
			sprite.Update ();
		}

		public void TakeDamage()
		{
			mario.Position = originalPosition;
			mario.state = new BigToSmallLeftMario(mario);
		}

		public float AccelerateRight()
		{
			// The state stays crouching and the returned push is 0, so pressing a direction does
			// not move him out of the crouch.
			mario.Position = originalPosition;
			sprite = MarioFactory.MakeFireLeftIdleMario();
			return 0;
		}

		public float AccelerateLeft()
		{
			mario.Position = originalPosition;
			sprite = MarioFactory.MakeFireLeftIdleMario();
			return 0;
		}

		public void Idle()
		{
			mario.Position = originalPosition;
			mario.state = new FireLeftIdleMario (mario);
		}

		public void Jump()
		{
			SoundFactory.PlayBigJumpSound();
			// The position is restored before the new state is made, so the jump starts from the
			// standing height.
			mario.Position = originalPosition;
			mario.state = new FireLeftJumpingMario (mario);
			mario.state.Jump();
		}

		public void DetermineGroundState()
		{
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
			mario.state = new SmallLeftIdleMario (mario);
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
			mario.Position = originalPosition;
			mario.state = new FireLeftFlagpoleMario (mario);
		}

		public void Fall()
		{
			mario.state = this;
		}

		public void Stand()
		{
			mario.Position = originalPosition;
			mario.state = new FireLeftIdleMario (mario);
		}

		public bool IsSmall()
		{
			return false;
		}

		public bool IsBig()
		{
			return false;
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
