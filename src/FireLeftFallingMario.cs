/*
 * Fire Mario in the air facing left with no jump lift left. Jump, Crouch and Fall do nothing. The
 * accelerate calls still return a push of 1.5 or -1.5, so he can steer in the air. Landing picks
 * running or idle from the sign of horizontal speed. Touching a wall or throwing a fireball swaps
 * in the matching state.
 */
using Microsoft.Xna.Framework;

namespace MarioSprint0
{
	class FireLeftFallingMario : IMarioState
	{
		IAnimatedSprite sprite;
		MarioPlayer mario;

		public bool inWallSlide { 
			get { return false; } 
		}

		public FireLeftFallingMario (MarioPlayer mario)
		{
			this.mario = mario;
			sprite = MarioFactory.MakeFireLeftFallingMario ();
		}

		public void Draw (Vector2 position, Color tintColor)
		{
			sprite.Draw (position, tintColor);
		}

		public void Update ()
		{
			sprite.Update ();
		}

		public void TakeDamage ()
		{
			mario.state = new BigToSmallLeftMario (mario);
		}

		public float AccelerateRight ()
		{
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

		/// <summary>
		/// Empty, so there is no extra jump while falling.
		/// </summary>
		public void Jump ()
		{
		}

		public void DetermineGroundState ()
		{
			float accelerate = mario.Velocity.X;

			// A positive speed lands running right, a negative one running left, and zero lands
			// standing facing left.
			if (accelerate > 0)
				mario.state = new FireRightRunningMario (mario);
			else if (accelerate < 0)
				mario.state = new FireLeftRunningMario (mario);
			else
				mario.state = new FireLeftIdleMario (mario);
		}

		public void Crouch ()
		{
		}

		public void PowerUp ()
		{
			mario.state = this;
		}

		public void MakeSmall ()
		{
			mario.state = new SmallLeftFallingMario (mario);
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
			// This object is passed along so the throwing state can hand control back to it when
			// the throw ends.
			mario.state = new FireLeftThrowingMario (mario, this);
		}

		public void WallSlideRight ()
		{
			mario.state = new FireRightWallSlideMario (mario);
		}

		public void WallSlideLeft ()
		{
			mario.state = new FireLeftWallSlideMario (mario);
		}
	}
}
