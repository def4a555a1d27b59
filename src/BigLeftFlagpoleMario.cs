/*
 * Runs a short countdown for big Mario on the left side of the flagpole, then hands over to the
 * victory run. Every input method except Idle and Reset keeps this object as mario.state. Damage,
 * power-ups, jumps and crouches are therefore ignored during the countdown, and horizontal input
 * returns 0.
 */
using System;using System.Collections.Generic;using System.Linq;using System.Text;using Microsoft.Xna.Framework;using Microsoft.Xna.Framework.Audio;using Microsoft.Xna.Framework.GamerServices;using Microsoft.Xna.Framework.Graphics;using Microsoft.Xna.Framework.Input;using Microsoft.Xna.Framework.Media;
namespace MarioSprint0
{
    class BigLeftFlagpoleMario : IMarioState
    {
        private IAnimatedSprite sprite;
        private MarioPlayer mario;
        /// <summary>
        /// Counts down once per Update. Mario leaves this state on the first Update after the
        /// counter reaches zero.
        /// </summary>
        private int victoryTimer;
        public bool inWallSlide
        {
            get
            {
                return false;
            }
        }

        public BigLeftFlagpoleMario(MarioPlayer mario)
        {
            this.mario = mario;
            sprite = MarioFactory.MakeBigLeftFlagpoleMario();
            victoryTimer = 10;
        }

        public void Draw(Vector2 position, Color tintColor)
        {
            sprite.Draw(position, tintColor);
        }

        public void Update()
        {
            // Starting from 10, ten Updates bring the counter to 0, and the eleventh installs
            // right-facing running and calls SetVictoryMario. The new state is assigned first, so
            // SetVictoryMario runs with running already in place.
            if (victoryTimer == 0)
            {
                mario.state = new BigRightRunningMario(mario);
                mario.SetVictoryMario();
            }
            else
                victoryTimer--;
        }
        public void TakeDamage() { mario.state = this; }
        public float AccelerateRight() { return 0; }
        public float AccelerateLeft() { return 0; }
        public void Idle() { mario.state = new BigLeftIdleMario(mario); }
        public void Jump() { mario.state = this; }
        public void DetermineGroundState() {mario.state = this;}
        public void Crouch() { mario.state = this; }
        public void PowerUp() { mario.state = this; }
        public void MakeSmall() { mario.state = this; }
        public void MakeDead() { mario.state = this; }
        public void Reset(){mario.state = new SmallRightIdleMario(mario);}
        public void Flagpole() { mario.state = this; }
        public void Fall() {mario.state = this;}

        public bool IsSmall()
        {
            return false;
        }
        public bool IsBig()
        {
            return true;
        }
        public void Stand() { mario.state = this;}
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
