/*
 * Represents big Mario clinging to a wall, and is the one state in these files whose inWallSlide
 * reports true. Update only animates the sprite. Jump performs a wall jump and drops straight into
 * the falling state. DetermineGroundState settles a landing from horizontal velocity, in the same
 * way as the airborne states.
 */
using System;using System.Collections.Generic;using System.Linq;using System.Text;using Microsoft.Xna.Framework;using Microsoft.Xna.Framework.Audio;using Microsoft.Xna.Framework.GamerServices;using Microsoft.Xna.Framework.Graphics;using Microsoft.Xna.Framework.Input;using Microsoft.Xna.Framework.Media;
namespace MarioSprint0
{
    class BigLeftWallSlideMario : IMarioState
    {
        private IAnimatedSprite sprite;
        private MarioPlayer mario;
        public bool inWallSlide
        {
            get
            {
                return true;
            }
        }
        public BigLeftWallSlideMario(MarioPlayer mario)
        {

            this.mario = mario;
            sprite = MarioFactory.MakeBigLeftWallSlideMario();
        }

        public void Draw(Vector2 position, Color tintColor)
        {
            sprite.Draw(position, tintColor);
        }

        public void Update()
        {
            sprite.Update();
        }
        public void TakeDamage() { mario.state = new BigToSmallLeftMario(mario); }
        /// <summary>
        /// Horizontal input returns the usual ±1.5 but does not leave the slide state.
        /// </summary>
        public float AccelerateRight() { return 1.5f; }
        public float AccelerateLeft() { return -1.5f; }
        public void Idle() { mario.state = new BigLeftIdleMario(mario); }
        public void Jump()
        {
            // Vertical velocity is replaced outright and 25 is subtracted horizontally, so a
            // velocity of (0, 4) becomes (-25, -18). The next state is falling rather than
            // jumping, so no further Jump boosts apply.
            mario.Velocity = new Vector2(mario.Velocity.X - 25f, -18f);
            mario.state = new BigLeftFallingMario(mario);
        }
        public void DetermineGroundState()
        {
            float velX = mario.Velocity.X;
            // The sign of velocity picks the landing state, and a value of exactly zero gives left
            // idle.
            if (velX > 0)
                mario.state = new BigRightRunningMario(mario);
            else if (velX < 0)
                mario.state = new BigLeftRunningMario(mario);
            else
                mario.state = new BigLeftIdleMario(mario);
        }
        public void Crouch() { mario.state = this; }
        /// <summary>
        /// Power changes keep the slide, moving to the fire or small wall-slide state for the same
        /// side.
        /// </summary>
        public void PowerUp() {mario.state = new FireLeftWallSlideMario(mario);  mario.SetBigToFireMario();}
        public void MakeSmall() { mario.state = new SmallLeftWallSlideMario(mario); }
        public void MakeDead() { mario.state = new DeadMario(mario); }
        public void Reset() {mario.state = new SmallRightIdleMario(mario);}
        public void Flagpole() { mario.state = new BigLeftFlagpoleMario(mario); }
        public void Fall() { mario.state = new BigLeftFallingMario(mario); }

        public bool IsSmall()
        {
            return false;
        }
        public void Stand() { mario.state = this; }
        public bool IsBig()
        {
            return true;
        }
        int IMarioState.Height
        {
            get { return sprite.Height; }
        }

        int IMarioState.Width
        {
            get { return sprite.Width; }
        }
        public void Fireball() { }
        public void WallSlideRight() { }
        public void WallSlideLeft() { }
    }
}
