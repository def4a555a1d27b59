/*
 * Holds big Mario crouching while facing left. On entry it records where Mario stood and moves him
 * down by the height lost in the crouch, then keeps him pinned there on every Update. Each input
 * method either keeps this object as mario.state or installs the next state. The methods that
 * return to a standing or airborne posture (TakeDamage, Idle, Jump, Flagpole, Stand) first put
 * Mario back at the recorded position. Height and Width are read from whichever sprite is current.
 */
using System;using System.Collections.Generic;using System.Linq;using System.Text;using Microsoft.Xna.Framework;using Microsoft.Xna.Framework.Audio;using Microsoft.Xna.Framework.GamerServices;using Microsoft.Xna.Framework.Graphics;using Microsoft.Xna.Framework.Input;using Microsoft.Xna.Framework.Media;
namespace MarioSprint0
{
    class BigLeftCrouchingMario: IMarioState
    {
        private IAnimatedSprite sprite;
        private MarioPlayer mario;
        /// <summary>
        /// originalPosition is Mario's position when the crouch began. crouchingPosition keeps the
        /// same X and pushes Y down by the scaled height difference; for a difference of 10 at
        /// scale 2, Y grows by 20.
        /// </summary>
        private Vector2 originalPosition, crouchingPosition;
        public bool inWallSlide
        {
            get
            {
                return false;
            }
        }

        public BigLeftCrouchingMario(MarioPlayer mario)
        {
            this.mario = mario;
            sprite = MarioFactory.MakeBigLeftCrouchingMario();
            originalPosition = this.mario.Position;
            crouchingPosition = new Vector2(this.mario.Position.X, this.mario.Position.Y + (Constant.BigMarioHeight - Constant.CrouchingMarioHeight) * Constant.Scale);
            this.mario.Position = crouchingPosition;
        }

        public void Draw(Vector2 position, Color tintColor)
        {
            sprite.Draw(position, tintColor);
        }

        public void Update()
        {
            // The crouched position is re-applied every frame, so movement applied between updates
            // does not last while crouching. The crouching sprite is also rebuilt, which undoes an
            // idle sprite set by AccelerateLeft or AccelerateRight.
            mario.Position = crouchingPosition;
            sprite = MarioFactory.MakeBigLeftCrouchingMario();
            sprite.Update();
        }
        public void TakeDamage() {mario.Position = originalPosition; mario.state = new BigToSmallLeftMario(mario);}
        public float AccelerateRight()
        {
            // Mario stays in this state, but the sprite stands up and no acceleration is returned.
            // The next Update moves him back down and restores the crouching sprite.
            mario.Position = originalPosition;
            sprite = MarioFactory.MakeBigLeftIdleMario();
            return 0;
        }
        public float AccelerateLeft() {
            mario.Position = originalPosition;
            sprite = MarioFactory.MakeBigLeftIdleMario();
            return 0;
        }
        public void Idle() { mario.Position = originalPosition; mario.state = new BigLeftIdleMario(mario); }
        public void Jump()
        {
            SoundFactory.PlayBigJumpSound();
            mario.Position = originalPosition;
            mario.state = new BigLeftJumpingMario(mario);
            // Jump is forwarded to the new state at once, so the first upward boost lands in the
            // same call as the transition.
            mario.state.Jump();
        }

        public void DetermineGroundState() {} // Don't do anything
        public void Crouch() { mario.state = this; }
        public void PowerUp() { mario.state = new FireLeftCrouchingMario(mario); mario.SetBigToFireMario(); }
        public void MakeSmall() { mario.state = new SmallLeftIdleMario(mario); }
        public void MakeDead() { mario.state = new DeadMario(mario); }
        public void Reset() {mario.state = new SmallRightIdleMario(mario);}
        public void Flagpole() { mario.Position = originalPosition; mario.state = new BigLeftFlagpoleMario(mario); }
        public void Fall() {mario.state = this;}
        public void Stand() { mario.Position = originalPosition; mario.state = new BigLeftIdleMario(mario); }


        public bool IsSmall() { 
            return false;
        }
        public bool IsBig()
        {
            return true;
        }
        int IMarioState.Height
        {
            get { return  sprite.Height;  }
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
