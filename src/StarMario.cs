/*
 * Wraps another Mario object for the length of a star power-up and passes nearly every call
 * through to it. While its countdown runs it cycles the wrapped Mario's tint, ignores damage and
 * passes on only some collisions. When the countdown ends it asks the wrapped Mario to remove this
 * wrapper and restarts the normal music. Position, size and velocity read and write the wrapped
 * object, so physics applied to the wrapper moves the wrapped Mario.
 */
using System;
using Microsoft.Xna.Framework;

namespace MarioSprint0
{
    class StarMario: IMario
    {
        IMario originalMario;
        public JumpCombo combo { get; private set; }
        int timeRemaining = 500;

        /// <summary>
        /// Each new wrapper restarts the star music as it is built.
        /// </summary>
        public StarMario(IMario originalMario)
        {
            SoundFactory.PlayStarMusic();
            this.originalMario = originalMario;
            combo = new JumpCombo();
        }

        public void Update()
        {
            timeRemaining--;

            if(timeRemaining > 0)
            {
                // Dividing by 3 holds each colour for three updates, and as the count falls the
                // colours run yellow, red, white: 499 and 498 give 166, yellow; 497 to 495 give
                // 165, red; 494 to 492 give 164, white.
                if((timeRemaining / 3) % 3 == 0)
                    originalMario.SetTintColor(Color.Red);
                else if ((timeRemaining / 3) % 3 == 1)
                    originalMario.SetTintColor(Color.Yellow);
                else if ((timeRemaining / 3) % 3 == 2)
                    originalMario.SetTintColor(Color.White);
                // The wrapped Mario is updated only while time remains; the update that reaches
                // zero skips it.
                originalMario.Update();
            }
            else
            {
                RemoveDecorator(originalMario);
                SoundFactory.PlayMusic();
            }
        }

        public void Draw()
        {
            originalMario.Draw();
        }

        public void TakeDamage()
        {
            //Should be immune to damage; do nothing.
        }

        public void PowerUp()
        {
            originalMario.PowerUp();
        }

        public void Right()
        {
            originalMario.Right();
        }

        public void Left()
        {
            originalMario.Left();
        }

        public void Jump()
        {
            originalMario.Jump();
        }

        public void Idle()
        {
            originalMario.Idle();
        }

        public void Stand()
        {
            originalMario.Stand();
        }

        public void Crouch()
        {
            originalMario.Crouch();
        }

        public void MakeDead()
        {
            originalMario.MakeDead();
        }

        public void ForceRightState()
        {
            originalMario.ForceRightState();
        }

        public void Flagpole()
        {
            originalMario.Flagpole();
        }

        public void Reset()
        {
            originalMario.Reset();
            // With the timer at 0, the next Update drives it negative and removes this wrapper,
            // restarting the normal music.
            timeRemaining = 0;
        }

        public void RemoveDecorator(IMario decoratedMario)
        {
            originalMario.RemoveDecorator(decoratedMario);
        }

        public void SetTintColor(Color newTintColor)
        {
            originalMario.SetTintColor(newTintColor);
        }

        public Vector2 Velocity
        {
            get
            {
                return originalMario.Velocity;
            }
            set
            {
                originalMario.Velocity = value;
            }
        }

        /// <summary>
        /// Explicit implementations, reachable only through an IInteractiveObject reference; each
        /// goes straight to the wrapped Mario.
        /// </summary>
        Vector2 IInteractiveObject.Position
        {
            get
            { 
                return originalMario.Position;
            }
            set
            {
                originalMario.Position = value;
            }
        }

        int IInteractiveObject.Width
        {
            get
            {
                return originalMario.Width;
            }
        }

        int IInteractiveObject.Height
        {
            get
            {
                return originalMario.Height;
            }
        }

        /// <summary>
        /// Only blocks, power-ups and static coins reach the wrapped Mario; every other kind of
        /// object has no effect through this method.
        /// </summary>
        public void CollideWith(IInteractiveObject other, CollisionSide side)
        {
            if(other is IBlock || other is PowerUp || other is StaticCoin)
            {
                originalMario.CollideWith(other, side);
            }
        }

        public void Action()
        {
            originalMario.Action();
        }
        public void StopAction()
        {
            originalMario.StopAction();
        }

        public bool IsSmall()
        {
            return originalMario.IsSmall();
        }

        public void Fireball()
        {
            originalMario.Fireball();
        }

        public void SetupPipeMario()
        {
            originalMario.SetupPipeMario();
        }
    }
}
