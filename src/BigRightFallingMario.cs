/*
 * Represents big Mario falling while facing right. Only the sprite animates on Update. Horizontal
 * input returns ±1.5 without a state change, and Jump, Crouch, Fall and Stand leave this object in
 * place. A landing goes through DetermineGroundState. A wall contact goes through WallSlideRight
 * or WallSlideLeft.
 */
using System;using System.Collections.Generic;using System.Linq;using System.Text;using Microsoft.Xna.Framework;using Microsoft.Xna.Framework.Audio;using Microsoft.Xna.Framework.GamerServices;using Microsoft.Xna.Framework.Graphics;using Microsoft.Xna.Framework.Input;using Microsoft.Xna.Framework.Media;
namespace MarioSprint0
{
    class BigRightFallingMario : IMarioState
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

        public BigRightFallingMario(MarioPlayer mario)
        {
           
            this.mario = mario;
            sprite = MarioFactory.MakeBigRightFallingMario();
        }

        public void Draw(Vector2 position, Color tintColor)
        {
            sprite.Draw(position, tintColor);
        }

        public void Update()
        {
            sprite.Update();
        }
        public void TakeDamage() {mario.state = new BigToSmallRightMario(mario);}
        public float AccelerateRight() { return 1.5f; }
        public float AccelerateLeft() { return -1.5f; }
        public void Idle() { mario.state = new BigRightIdleMario(mario); }
        /// <summary>
        /// Jumping is ignored while airborne; the state stays as it is.
        /// </summary>
        public void Jump() { mario.state = this; }
        public void DetermineGroundState() {
            // The sign of velocity decides the landing state. For example, 1.5 gives right
            // running, -1.5 gives left running, and 0 gives right idle, which keeps the current
            // facing.
            float velX = mario.Velocity.X;
            if (velX > 0)
                mario.state = new BigRightRunningMario(mario);
            else if (velX < 0)
                mario.state = new BigLeftRunningMario(mario);
            else
                mario.state = new BigRightIdleMario(mario);
                
        }
        public void Crouch() { mario.state = this; }
        /// <summary>
        /// Power-ups and shrinking keep Mario airborne by moving to the fire or small falling state
        /// for the same direction.
        /// </summary>
        public void PowerUp() {mario.state = new FireRightFallingMario(mario); mario.SetBigToFireMario();}
        public void MakeSmall() {mario.state = new SmallRightFallingMario(mario);}
        public void MakeDead() {mario.state = new DeadMario(mario);}
        public void Reset() {mario.state = new SmallRightIdleMario(mario);}
        public void Flagpole() { mario.state = new BigRightFlagpoleMario(mario); }
        public void Fall() {mario.state = this;}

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
        /// A wall contact while falling hands off to the wall-slide state for the side given.
        /// </summary>
        public void WallSlideRight() { mario.state = new BigRightWallSlideMario(mario); }
        public void WallSlideLeft() { mario.state = new BigLeftWallSlideMario(mario); }
    }
}
