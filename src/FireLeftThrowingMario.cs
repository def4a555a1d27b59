/*
 * Fire Mario throwing while facing left. The constructor spawns a left-moving fireball and raises
 * the shared fireball count. For a few updates, Update advances both this sprite and the state
 * that was active before the throw. After that it puts the earlier state back into mario.state.
 * Jump is forwarded to the earlier state. Crouch, fall, flagpole, damage and death leave the throw
 * at once.
 */
using Microsoft.Xna.Framework;

namespace MarioSprint0
{
	class FireLeftThrowingMario: IMarioState
	{
		IAnimatedSprite sprite;
		MarioPlayer mario;
		/// <summary>
		/// The state to return to after the throw; it keeps being updated underneath.
		/// </summary>
		IMarioState previousState;

		int timer;
		int fireballs;

		public bool inWallSlide { 
			get { return false; } 
		}

		public FireLeftThrowingMario(MarioPlayer mario, IMarioState lastState)
		{
			this.mario = mario;
			previousState = lastState;
			sprite = MarioFactory.MakeFireLeftThrowingMario();

			// The fireball spawns 16 * Scale to the left of Mario's X and half his Height below
			// his Y.
			Vector2 position = new Vector2 (this.mario.Position.X-16*Constant.Scale, this.mario.Position.Y+this.mario.Height/2);
			IDynamicObject fireball = new LeftFireball (position);
			ObjectController.Add (fireball);

			timer = 5;

			fireballs = Constant.FireballCount;
			// The shared count across throws, raised by one for each fireball made here.
			Constant.FireballCount = fireballs + 1;
		}

		public void Draw(Vector2 position, Color tintColor)
		{
			sprite.Draw (position, tintColor);
		}

		public void Update()
		{
			// Five calls run both states. The sixth call puts previousState back without updating
			// either one.
			if (timer > 0)
			{
				sprite.Update ();
				// The earlier state keeps running too. For example, a jumping state's jumpTimer
				// still counts down during the throw.
				previousState .Update ();
				timer--;
			}
			else
				mario.state = previousState;
		}

		public void TakeDamage()
		{
			mario.state = new BigToSmallLeftMario(mario);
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
			mario.state = this;
		}

		public void Jump()
		{
			// The jump goes to the earlier state, which may itself replace mario.state.
			previousState.Jump();
		}

		public void DetermineGroundState()
		{
			float accelerate = mario.Velocity.X;

			if (accelerate == 0)
				Idle ();
			
		}

		public void Crouch()
		{
			mario.state = new FireLeftCrouchingMario (mario);
		}

		public void PowerUp()
		{
			mario.state = this;
		}

		/// <summary>
		/// Shrinking is ignored while the throw is in progress.
		/// </summary>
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
		}

		public void WallSlideRight()
		{

		}

		public void WallSlideLeft()
		{

		}
	}
}
