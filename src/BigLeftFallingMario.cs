/*
 * Represents big Mario falling while facing left. The sprite animates on each Update, and
 * horizontal input still returns ±1.5 acceleration without changing state. DetermineGroundState
 * resolves the landing. While falling, Mario can also latch onto a wall through WallSlideRight or
 * WallSlideLeft. Damage and power changes swap to the matching shrinking, small or fire falling
 * state.
 */
using System;using System.Collections.Generic;using System.Linq;using System.Text;using Microsoft.Xna.Framework;using Microsoft.Xna.Framework.Audio;using Microsoft.Xna.Framework.GamerServices;using Microsoft.Xna.Framework.Graphics;using Microsoft.Xna.Framework.Input;using Microsoft.Xna.Framework.Media;
namespace MarioSprint0
{
    class BigLeftFallingMario : IMarioState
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

        public BigLeftFallingMario(MarioPlayer mario)
        {

            this.mario = mario;
            sprite = MarioFactory.MakeBigLeftFallingMario();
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
        public float AccelerateRight() { return 1.5f; }
        public float AccelerateLeft() { return -1.5f; }
        public void Idle() { mario.state = new BigLeftIdleMario(mario); }
        /// <summary>
        /// Jump, Crouch, Fall and Stand all keep this object as mario.state, so a new jump cannot
        /// begin mid-air.
        /// </summary>
        public void Jump() { mario.state = this; }
        /// <summary>
        /// On landing, the sign of horizontal velocity picks the next state. A Velocity.X of -2
        /// gives left running, 3 gives right running, and exactly 0 gives left idle, which keeps
        /// the facing.
        /// </summary>
        public void DetermineGroundState() { 
            float velX = mario.Velocity.X;
            if (velX > 0)
                mario.state = new BigRightRunningMario(mario);
            else if (velX < 0)
                mario.state = new BigLeftRunningMario(mario);
            else
                mario.state = new BigLeftIdleMario(mario);
                
        }
        public void Crouch() { mario.state = this; }
        public void PowerUp() { mario.state = new FireLeftFallingMario(mario); mario.SetBigToFireMario(); }
        public void MakeSmall() { mario.state = new SmallLeftFallingMario(mario); }
        public void MakeDead() { mario.state = new DeadMario(mario); }
        public void Reset() {mario.state = new SmallRightIdleMario(mario);}
        public void Flagpole() { mario.state = new BigLeftFlagpoleMario(mario); }
        public void Fall() { mario.state = this; }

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
        /// <summary>
        /// The grounded states in this set ignore wall-slide calls, but falling hands off to the
        /// wall-slide state for the side that was given.
        /// </summary>
        public void WallSlideRight() { mario.state = new BigRightWallSlideMario(mario); }
        public void WallSlideLeft() { mario.state = new BigLeftWallSlideMario(mario); }
    }
}
