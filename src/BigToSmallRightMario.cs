/*
 * Shrinks big Mario facing right after a hit. Movement is frozen on construction, and the speed he
 * had is kept in tempVelocity. After the animation count runs out, a small right-facing state is
 * chosen from that speed. His position is shifted, the level's update state is reset, the speed is
 * restored and he becomes invincible. Until then, inputs are ignored.
 */
using Microsoft.Xna.Framework;

namespace MarioSprint0
{
	class BigToSmallRightMario : IMarioState
	{
		IAnimatedSprite sprite;
		MarioPlayer mario;
		Vector2 tempVelocity;

		public bool inWallSlide { 
			get { return false; } 
		}

		/// <summary>
		/// The animation runs for 45 calls. The swap happens on the call that finds timer at 0.
		/// </summary>
		int timer = 45;

		public BigToSmallRightMario (MarioPlayer mario)
		{
			this.mario = mario;
			sprite = MarioFactory.MakeBigToSmallRightMario ();

			tempVelocity = this.mario.Velocity;

			Vector2 freezeMario = new Vector2 (0, 0);
			this.mario.Velocity = freezeMario;
		}

		public void Draw (Vector2 position, Color tintColor)
		{
			sprite.Draw (position, tintColor);	
		}

		public void Update ()
		{
			if (timer > 0) {
				sprite.Update ();
				timer--;
			} else {
				// A saved vertical speed of zero means he was on the ground. Any other value sends
				// him to the small falling state.
				if (tempVelocity.Y == 0) {
					// A negative saved X speed on the ground means he was skidding, so he goes on
					// skidding.
					if (tempVelocity.X > 0) {
						// A positive saved speed goes on running right, and zero stands.
						mario.state = new SmallRightRunningMario (mario);
					} else if (tempVelocity.X == 0) {
						mario.state = new SmallRightIdleMario (mario);
					} else {
						mario.state = new SmallRightTurningMario (mario);
					}
				} else {
					mario.state = new SmallRightFallingMario (mario);
				}
				SetNormalMario ();
			}

		}

		private void SetNormalMario ()
		{

			// Lowers Y by the height lost in shrinking, scaled, before the other changes are made.
			mario.Position = new Vector2 (mario.Position.X, mario.Position.Y + (Constant.BigMarioHeight - Constant.SmallMarioHeight) * (int)Constant.Scale);
			LevelPauseState.SetAllUpdateState ();
			mario.Velocity = tempVelocity;
			// Invincibility is applied after the velocity is restored.
			mario.SetInvincibleMario ();
		}

		public void TakeDamage ()
		{
		}

		public float AccelerateRight ()
		{
			return 0;
		}

		public float AccelerateLeft ()
		{
			return 0;
		}

		public void Idle ()
		{
		}

		public void DetermineGroundState ()
		{
		}

		public void Jump ()
		{
		}

		public void Crouch ()
		{
		}

		public void PowerUp ()
		{
		}

		public void MakeSmall ()
		{
		}

		public void MakeDead ()
		{
		}

		public void Reset ()
		{
		}

		public void Flagpole ()
		{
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
		}

		public void WallSlideRight ()
		{

		}

		public void WallSlideLeft ()
		{

		}
	}
}
