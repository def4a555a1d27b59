/*
 * Terminal state for Mario. The constructor starts the death music. Every other call leaves this
 * same object in mario.state, does nothing, or returns 0. Only Reset leaves, going to small right
 * idle. It reports small, not big.
 */
using Microsoft.Xna.Framework;

namespace MarioSprint0
{
	class DeadMario : IMarioState
	{
		IAnimatedSprite sprite;
		MarioPlayer mario;

		public bool inWallSlide { 
			get { return false; } 
		}

		public DeadMario(MarioPlayer mario)
		{
			// The music starts in the constructor. MakeDead here keeps this object rather than
			// making a new one, so it does not restart.
			SoundFactory.PlayDeathMusic();
			this.mario = mario;
			sprite = MarioFactory.MakeDeadMario();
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
			mario.state = this;
		}

		public void Jump()
		{
			mario.state = this;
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
			mario.state = this;
		}

		public void MakeDead()
		{
			mario.state = this;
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
			return true;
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
