/*
 * Holds big Mario crouching while facing right. On creation it saves Mario's standing position and
 * lowers him by the scaled height the crouch sprite loses. It keeps him at that lowered point on
 * every Update. Transitions back to standing, jumping, damage or the flagpole restore the saved
 * position before installing the next state. Horizontal input returns no acceleration.
 */
using System;using System.Collections.Generic;using System.Linq;using System.Text;using Microsoft.Xna.Framework;using Microsoft.Xna.Framework.Audio;using Microsoft.Xna.Framework.GamerServices;using Microsoft.Xna.Framework.Graphics;using Microsoft.Xna.Framework.Input;using Microsoft.Xna.Framework.Media;
namespace MarioSprint0
{
    class BigRightCrouchingMario : IMarioState
    {
        private IAnimatedSprite sprite;
        private MarioPlayer mario;
        /// <summary>
        /// Both positions are fixed at construction. The crouching one differs only in Y; for a
        /// height difference of 10 at scale 2, it sits 20 lower.
        /// </summary>
        private Vector2 originalPosition, crouchingPosition;
        public bool inWallSlide
        {
            get
            {
                return false;
            }
        }

        public BigRightCrouchingMario(MarioPlayer mario)
        {
            this.mario = mario;
            sprite = MarioFactory.MakeBigRightCrouchingMario();
            originalPosition = this.mario.Position;
            crouchingPosition = new Vector2(this.mario.Position.X, this.mario.Position.Y + (Constant.BigMarioHeight - Constant.CrouchingMarioHeight) * Constant.Scale);
            // Position is written in the constructor, so Mario drops into the crouch as soon as
            // this state is created, before any Update runs.
            this.mario.Position = crouchingPosition;
        }

        public void Draw(Vector2 position, Color tintColor)
        {
            sprite.Draw(position, tintColor);
        }

        public void Update()
        {
            // Writing the crouched position every frame overrides movement applied elsewhere while
            // crouching. Recreating the crouching sprite replaces any idle sprite set by the
            // acceleration methods.
            mario.Position = crouchingPosition;
            sprite = MarioFactory.MakeBigRightCrouchingMario();
            sprite.Update();
        }
        public void TakeDamage() {mario.Position = originalPosition; mario.state = new BigToSmallRightMario(mario);}
        public float AccelerateRight()
        {
            // The standing sprite and position last only until the next Update, which lowers Mario
            // again. The zero return means crouching yields no horizontal push.
            mario.Position = originalPosition;
            sprite = MarioFactory.MakeBigRightIdleMario();
            return 0;
        }
        public float AccelerateLeft() {
            mario.Position = originalPosition;
            sprite = MarioFactory.MakeBigRightIdleMario();
            return 0;
        }
        public void Idle() { mario.Position = originalPosition; mario.state = new BigRightIdleMario(mario); }
        public void Jump()
        {
            SoundFactory.PlayBigJumpSound();
            mario.Position = originalPosition;
            mario.state = new BigRightJumpingMario(mario);
            // The original position is restored before the jump, so the jumping state begins from
            // standing height and gets its first boost in this call.
            mario.state.Jump();
        }

        public void DetermineGroundState() {} // Don't do anything
        public void Crouch() { mario.state = this; }
        public void PowerUp() { mario.state = new FireRightCrouchingMario(mario); mario.SetBigToFireMario(); }
        public void MakeSmall() { mario.state = new SmallRightIdleMario(mario); }
        public void MakeDead() { mario.state = new DeadMario(mario); }
        public void Reset() {mario.state = new SmallRightIdleMario(mario);}
        public void Flagpole() { mario.Position = originalPosition; mario.state = new BigRightFlagpoleMario(mario); }
        public void Fall() {mario.state = this;}
        public void Stand() { mario.Position = originalPosition; mario.state = new BigRightIdleMario(mario); }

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
