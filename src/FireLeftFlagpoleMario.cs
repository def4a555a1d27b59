/*
 * Fire Mario on the flagpole facing left. Almost every input keeps this state. Update counts
 * victoryTimer down, then switches to running right and calls SetVictoryMario. Idle, MakeDead and
 * Reset are the only other ways out.
 */
using Microsoft.Xna.Framework;

namespace MarioSprint0
{
	class FireLeftFlagpoleMario : IMarioState
	{
		IAnimatedSprite sprite;
		MarioPlayer mario;
		int victoryTimer;

		public bool inWallSlide { 
			get { return false; } 
		}

		public FireLeftFlagpoleMario(MarioPlayer mario)
		{
			this.mario = mario;
			sprite = MarioFactory.MakeFireLeftFlagpoleMario();
			// Ten decrements come first. The swap happens on the 11th Update, when the timer reads
			// 0.
			victoryTimer = 10;

		}

		public void Draw(Vector2 position, Color tintColor)
		{
			sprite.Draw (position, tintColor);
		}

		public void Update()
		{
			// The sprite is not advanced in this method, so the pole pose holds still while
			// counting.
			if (victoryTimer == 0) {
				mario.state = new FireRightRunningMario (mario);
				// SetVictoryMario is called after the running-right state is already in place.
				mario.SetVictoryMario ();
			} else
				victoryTimer--;
		}

		public void TakeDamage()
		{
			mario.state = this;
		}

		public float AccelerateRight()
		{
			return 0;
		}

		public float AccelerateLeft()
		{
			return 0;
		}

		public void Idle()
		{
			mario.state = new FireLeftIdleMario (mario);
		}

		public void Jump()
		{
			mario.state = this;
		}

		public void DetermineGroundState()
		{
			mario.state = this;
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
			mario.state = this;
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
			mario.state = this;
		}

		public void Fall()
		{
			mario.state = this;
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

		public void Fireball(){}

		public void WallSlideRight()
		{

		}

		public void WallSlideLeft()
		{

		}
	}
}
