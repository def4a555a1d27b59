/*
 * The shrink animation for big Mario facing left after a hit. The constructor saves his velocity
 * and freezes him. Update plays the animation for a fixed number of calls, then picks the small
 * left state from the saved velocity and gives that velocity back. The input methods are empty,
 * return 0 or keep this state, so nothing cuts the shrink short. IsSmall and IsBig both report
 * false while it runs.
 */
using Microsoft.Xna.Framework;

namespace MarioSprint0
{
	class BigToSmallLeftMario : IMarioState
	{
		IAnimatedSprite sprite;
		MarioPlayer mario;
		Vector2 tempVelocity;

		public bool inWallSlide { 
			get { return false; } 
		}

		/// <summary>
		/// 45 Update calls animate. The state change happens on the 46th, when timer is already 0.
		/// </summary>
		int timer = 45;

		public BigToSmallLeftMario (MarioPlayer mario)
		{
			this.mario = mario;
			sprite = MarioFactory.MakeBigToSmallLeftMario ();
			// The velocity is saved before zeroing because it chooses the next state and is
			// restored afterwards.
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
				// Any saved vertical speed means he was airborne, so he resumes falling. On the
				// ground with positive X speed he was skidding, so he goes on skidding.
				if (tempVelocity.Y == 0) {
					if (tempVelocity.X < 0) {
						mario.state = new SmallLeftRunningMario (mario);
					} else if (tempVelocity.X == 0) {
						mario.state = new SmallLeftIdleMario (mario);
					} else {
						mario.state = new SmallLeftTurningMario (mario);
					}
				} else {
					mario.state = new SmallLeftFallingMario (mario);
				}
				SetNormalMario ();
			}

		}

		private void SetNormalMario ()
		{
			// Moves Y down by the big-minus-small height difference times Scale, with Scale cast
			// to int first.
			mario.Position = new Vector2 (mario.Position.X, mario.Position.Y + (Constant.BigMarioHeight - Constant.SmallMarioHeight) * (int)Constant.Scale);
			LevelPauseState.SetAllUpdateState ();
			// The velocity comes back only here, after mario.state has already been replaced.
			mario.Velocity = tempVelocity;
			mario.SetInvincibleMario ();
		}

		/// <summary>
		/// Empty, so a second hit during the shrink has no effect.
		/// </summary>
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
