/*
 * Fire Mario standing still facing left. A horizontal push starts running in that direction and
 * returns the push for the caller to apply. Jump plays the sound and starts the jump on the same
 * call. Crouch, fall, flagpole, damage and size changes each swap in the matching state. Fireball
 * starts a throw that later returns to this object.
 */
using Microsoft.Xna.Framework;

namespace MarioSprint0
{
	class FireLeftIdleMario : IMarioState
	{
		IAnimatedSprite sprite;
		MarioPlayer mario;

		public bool inWallSlide { 
			get { return false; } 
		}

		public FireLeftIdleMario (MarioPlayer mario)
		{
			this.mario = mario;
			sprite = MarioFactory.MakeFireLeftIdleMario ();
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
			mario.state = new BigToSmallLeftMario(mario);
		}

		public float AccelerateRight()
		{
			// The running state is set on the same call that returns the push.
			mario.state = new FireRightRunningMario (mario);
			return 1.5f;
		}

		public float AccelerateLeft()
		{
			mario.state = new FireLeftRunningMario (mario);
			return -1.5f;
		}

		public void Idle()
		{
			mario.state = this;
		}

		public void Jump()
		{
			SoundFactory.PlayBigJumpSound();
			mario.state = new FireLeftJumpingMario (mario);
			// Jump is called on the new jumping state, so it runs on this same call.
			mario.state.Jump();
		}

		public void DetermineGroundState()
		{
			// There is nothing to decide when he is already standing.
			return;
		}

		public void Crouch()
		{
			mario.state = new FireLeftCrouchingMario (mario);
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
			mario.state = new FireLeftFlagpoleMario (mario);
		}

		public void Fall()
		{
			mario.state = new FireLeftFallingMario (mario);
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

		public void Fireball()
		{
			// This idle object is handed over so the throw can return to it.
			mario.state = new FireLeftThrowingMario (mario, this);
		}

		public void WallSlideRight()
		{
		}

		public void WallSlideLeft()
		{
		}
	}
}
