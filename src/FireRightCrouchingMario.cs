/*
 * Handles the fire form crouching while facing right, including the position shift needed because
 * the crouch sprite is a different height from the standing one. The constructor records the
 * player's position and moves it by the height difference. Every exit back to standing, jumping,
 * the flagpole or damage first restores the recorded position. While crouched, horizontal input
 * gives no speed and only swaps the drawn sprite for the standing one.
 */
using Microsoft.Xna.Framework;

namespace MarioSprint0
{
    class FireRightCrouchingMario : IMarioState
    {
        
        IAnimatedSprite sprite;
        MarioPlayer mario;
        public bool inWallSlide { get { return false; } }
        /// <summary>
        /// originalPosition is the position at entry. crouchingPosition is that point shifted on Y
        /// by the scaled height gap.
        /// </summary>
        Vector2 originalPosition, crouchingPosition;

        public FireRightCrouchingMario(MarioPlayer mario)
        {
            this.mario = mario;
            sprite = MarioFactory.MakeFireRightCrouchingMario();
            originalPosition = this.mario.Position;
            // Offsets Y by (BigMarioHeight - CrouchingMarioHeight) * Scale. With a gap of 10 and a
            // Scale of 2, the position moves 20 units, so the shorter sprite's base stays level
            // with the standing sprite's.
            crouchingPosition = new Vector2(this.mario.Position.X, this.mario.Position.Y + (Constant.BigMarioHeight - Constant.CrouchingMarioHeight) * Constant.Scale);
            this.mario.Position = crouchingPosition;
        }

        public void Draw(Vector2 position, Color tintColor)
        {
            sprite.Draw(position, tintColor);
        }

        public void Update()
        {
            // Re-pins the position on every update, so any movement applied elsewhere while
            // crouched is overwritten. The crouch sprite is also rebuilt here, which replaces the
            // idle sprite set by AccelerateRight or AccelerateLeft.
            mario.Position = crouchingPosition;
            sprite = MarioFactory.MakeFireRightCrouchingMario();
            sprite.Update();
        }

        public void TakeDamage()
        {
            mario.Position = originalPosition;
            mario.state = new BigToSmallRightMario(mario);
        }

        public float AccelerateRight()
        {
            // Returns 0, so the press gives no speed. The position is restored and the standing
            // sprite is shown, but the state stays crouching, and the next Update moves the player
            // back to crouchingPosition.
            mario.Position = originalPosition;
            sprite = MarioFactory.MakeFireRightIdleMario();
            return 0.0f;
        }

        public float AccelerateLeft()
        {
            mario.Position = originalPosition;
            sprite = MarioFactory.MakeFireRightIdleMario();
            return 0.0f;
        }

        public void Idle()
        {
            mario.Position = originalPosition;
            mario.state = new FireRightIdleMario(mario);
        }

        public void Jump()
        {
            SoundFactory.PlayBigJumpSound();
            // The standing position is restored before the jumping state is built, so the jump
            // starts from there.
            mario.Position = originalPosition;
            mario.state = new FireRightJumpingMario(mario);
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
            mario.state = new SmallRightIdleMario(mario);
        }

        public void MakeDead()
        {
            mario.state = new DeadMario(mario);
        }

        public void Reset()
        {
            mario.state = new SmallRightIdleMario(mario);
        }

        public void Flagpole()
        {
            mario.Position = originalPosition;
            mario.state = new FireRightFlagpoleMario(mario);
        }

        public void Fall()
        {
            // Fall keeps the crouching state.
            mario.state = this;
        }

        public void Stand()
        {
            mario.Position = originalPosition;
            mario.state = new FireRightIdleMario(mario);
        }

        public bool IsSmall() { return false; }

        public bool IsBig() { return false; }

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
