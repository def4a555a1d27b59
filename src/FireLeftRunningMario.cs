/*
 * Fire Mario running left. Update scales the animation timer by the size of the horizontal speed.
 * Pushing right swaps to the turning state and returns 1.5, while pushing left keeps running and
 * returns -1.5. Jump, crouch, fall, damage and size changes swap in the matching state. Fireball
 * starts a throw that later hands control back to this object.
 */
using System;
using Microsoft.Xna.Framework;

namespace MarioSprint0
{
	class FireLeftRunningMario : IMarioState
	{
		IAnimatedSprite sprite;
		MarioPlayer mario;

		public bool inWallSlide { 
			get { return false; } 
		}

		public FireLeftRunningMario (MarioPlayer mario)
		{
			this.mario = mario;
			sprite = MarioFactory.MakeFireLeftRunningMario ();
		}

		public void Draw (Vector2 position, Color tintColor)
		{
			sprite.Draw (position, tintColor);
		}

		public void Update ()
		{
			// Velocity is negative when running left, so its absolute value is used. For -4.6, the
			// int cast gives -4, Abs gives 4, and the timer is MarioFrameOffset minus 4.
			sprite.FrameUpdateTimer = Constant.MarioFrameOffset - Math.Abs ((int)mario.Velocity.X);
			sprite.Update ();
		}

		public void TakeDamage ()
		{
			mario.state = new BigToSmallLeftMario (mario);	
		}

		public float AccelerateRight ()
		{
			// The turning state is set on the same call that returns the right push.
			mario.state = new FireRightTurningMario (mario);
			return 1.5f;
		}

		public float AccelerateLeft ()
		{
			return -1.5f;
		}

		public void Idle ()
		{
			mario.state = new FireLeftIdleMario (mario);
		}

		public void Jump ()
		{
			SoundFactory.PlayBigJumpSound();
			mario.state = new FireLeftJumpingMario (mario);
			// Jump is called on the new jumping state so the first lift is applied right away.
			mario.state.Jump ();
		}

		public void DetermineGroundState ()
		{
			float accelerate = mario.Velocity.X;

			//when shifting running to idle
			if (accelerate == 0)
				Idle ();
		}

		public void Crouch ()
		{
			mario.state = new FireLeftCrouchingMario (mario);
		}

		public void PowerUp ()
		{
			mario.state = this;
		}

		public void MakeSmall ()
		{
			mario.state = new SmallLeftRunningMario (mario);
		}

		public void MakeDead ()
		{
			mario.state = new DeadMario (mario);
		}

		public void Reset ()
		{
			mario.state = new SmallRightIdleMario (mario);
		}

		public void Flagpole ()
		{
			mario.state = new FireLeftFlagpoleMario (mario);
		}

		public void Fall ()
		{
			mario.state = new FireLeftFallingMario (mario);
		}

		public void Stand ()
		{
			mario.state = this;
		}

		public bool IsSmall ()
		{
			return false;
		}

		public bool IsBig ()
		{
			return false;
		}

		int IMarioState.Height {
			get {
				return sprite.Height;
			}
		}

		int IMarioState.Width {
			get {
				return sprite.Width;
			}
		}

		public void Fireball ()
		{
			// This running object becomes the state the throw returns to.
			mario.state = new FireLeftThrowingMario (mario, this);
		}

		public void WallSlideRight ()
		{
		}

		public void WallSlideLeft ()
		{
		}
	}
}
