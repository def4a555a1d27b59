/*
 * Fire Mario rising in a jump while facing left. jumpTimer counts Update calls. Each Jump call
 * adds lift while time remains. Once the timer has run out, the next Jump hands off to falling.
 * The accelerate calls steer with a push of 1.5 or -1.5. Landing picks running or idle from
 * horizontal speed, and Fireball starts a throw that returns here.
 */
using Microsoft.Xna.Framework;

namespace MarioSprint0
{
	class FireLeftJumpingMario : IMarioState
	{
		IAnimatedSprite sprite;
		MarioPlayer mario;

		public bool inWallSlide { 
			get { return false; } 
		}

		/// <summary>
		/// Jump adds lift only while this is above zero.
		/// </summary>
		int jumpTimer = 10;

		public FireLeftJumpingMario (MarioPlayer mario)
		{
			this.mario = mario;
			sprite = MarioFactory.MakeFireLeftJumpingMario ();
		}

		public void Draw (Vector2 position, Color tintColor)
		{
			sprite.Draw (position, tintColor);

		}

		public void Update ()
		{
			// This is decremented on every Update and goes past zero. The > 0 test in Jump treats
			// any value of 0 or below as expired.
			jumpTimer--;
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

		public void Jump ()
		{
			if (jumpTimer > 0) {
				// Each call adds -2.4, which is upward in screen coordinates. For example, a Y
				// speed of -2.4 becomes -4.8 on a second call before the timer runs out.
				mario.Velocity = new Vector2 (mario.Velocity.X, mario.Velocity.Y + -2.4f);
			} else {
				// Once lift time is over, the next Jump call switches to falling.
				mario.state = new FireLeftFallingMario (mario);
			}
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
			mario.state = this;
		}

		public void PowerUp ()
		{
			mario.state = this;
		}

		public void MakeSmall ()
		{
			mario.state = new SmallLeftJumpingMario (mario);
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
