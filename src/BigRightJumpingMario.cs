/*
 * Drives the rising part of big Mario's jump while he faces right. jumpTimer drops by one on each
 * Update. Each Jump call adds -2.4 to vertical velocity while the timer is positive, and the first
 * Jump after it runs out switches to falling. DetermineGroundState picks running or idle from
 * horizontal velocity when Mario lands. Horizontal input returns ±1.5 without leaving the state.
 */
using System;using System.Collections.Generic;using System.Linq;using System.Text;using Microsoft.Xna.Framework;using Microsoft.Xna.Framework.Audio;using Microsoft.Xna.Framework.GamerServices;using Microsoft.Xna.Framework.Graphics;using Microsoft.Xna.Framework.Input;using Microsoft.Xna.Framework.Media;
namespace MarioSprint0
{
    class BigRightJumpingMario : IMarioState
    {
        private IAnimatedSprite sprite;
        private MarioPlayer mario;
        public bool inWallSlide
        {
            get
            {
                return false;
            }
        }

        /// <summary>
        /// This limits how many Updates the jump can keep boosting. It reaches 0 after ten Updates.
        /// </summary>
        private int jumpTimer = 10;

        public BigRightJumpingMario(MarioPlayer mario)
        {

            this.mario = mario;
            sprite = MarioFactory.MakeBigRightJumpingMario();
        }

        public void Draw(Vector2 position, Color tintColor)
        {
            sprite.Draw(position, tintColor);
        }

        public void Update()
        {
            jumpTimer--;
            sprite.Update();
        }
        public void TakeDamage() {mario.state = new BigToSmallRightMario(mario);}
        public float AccelerateRight() { return 1.5f; }
        public float AccelerateLeft() { return -1.5f; }
        public void Idle() { mario.state = new BigRightIdleMario(mario); }
        public void Jump() {
            // Ten boosts are possible: one on entry and one after each of the first nine Updates,
            // for -24 in total. After the tenth Update the timer is 0, so the next Jump call moves
            // to falling instead.
            if (jumpTimer > 0)
                mario.Velocity = new Vector2(mario.Velocity.X, mario.Velocity.Y + -2.4f);
            else
            {
                mario.state = new BigRightFallingMario(mario);
            }
        }
        public void DetermineGroundState()
        {
            float velX = mario.Velocity.X;
            // For example, a velocity of 2 gives right running, -2 gives left running, and 0 gives
            // right idle.
            if (velX > 0)
                mario.state = new BigRightRunningMario(mario);
            else if (velX < 0)
                mario.state = new BigLeftRunningMario(mario);
            else
                mario.state = new BigRightIdleMario(mario);


        }
        public void Crouch() { mario.state = this; }
        /// <summary>
        /// Power changes keep the jump going in the fire or small jumping state. The new state
        /// starts with its own timer.
        /// </summary>
        public void PowerUp() {mario.state = new FireRightJumpingMario(mario); mario.SetBigToFireMario();}
        public void MakeSmall() {mario.state = new SmallRightJumpingMario(mario);}
        public void MakeDead(){mario.state = new DeadMario(mario); }
        public void Reset() {mario.state = new SmallRightIdleMario(mario);}
        public void Flagpole() { mario.state = new BigRightFlagpoleMario(mario); }
        public void Fall() { mario.state = new BigRightFallingMario(mario); }
        public void Stand() { mario.state = this; }

        public bool IsSmall()
        {
            return false;
        }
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
