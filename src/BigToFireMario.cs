/**
 * Description: A synonym for FireMario with some neat graphics!
 * Assumptions: If you call this class directly, it will be there.
 *              BigToFireMario will return the state to the original FireMario before it was "PowerUp"-ed.
*/

namespace MarioSprint0
{
    using System;
    using Microsoft.Xna.Framework;

    /// <summary>
    /// A decorator that wraps a Mario for 30 frames during the fire power-up flash, with physics
    /// for Mario paused.
    /// </summary>
    internal class BigToFireMario : IMario
    {
        /// <summary>
        /// The wrapped state is restored by RemoveDecorator when the flash ends.
        /// </summary>
        private IMario originalMario;
        /// <summary>
        /// Holds the velocity from before the flash so it can be given back at the end.
        /// </summary>
        private Vector2 tempVelocity;

        public Vector2 Velocity
        {
            // Position, velocity and size all pass through to the wrapped Mario so collisions see
            // the real Mario.
            get { return this.originalMario.Velocity; }
            set { this.originalMario.Velocity = value; }
        }

        Vector2 IInteractiveObject.Position
        {
            get { return this.originalMario.Position; }
            set { this.originalMario.Position = value; }
        }

        int IInteractiveObject.Width
        {
            get { return this.originalMario.Width; }
        }

        int IInteractiveObject.Height
        {
            get { return this.originalMario.Height; }
        }

        // we want the object to exist for 30 frames
        private int timeRemaining = 30;

        // no velocity vector
        private Vector2 noVelocity = new Vector2(0, 0);

        public BigToFireMario(IMario originalMario)
        {
            this.originalMario = originalMario; // accept the original FireMario and return to it after update

            // Pauses the world except Mario's own update while the flash runs; SetAllUpdateState
            // in RemoveDecorator undoes this.
            LevelPauseState.SetMarioNoPhysicsUpdateState();

            // store the value, set velocity to 0s
            this.tempVelocity = this.originalMario.Velocity;
            // Velocity is zeroed so Mario hangs in place during the flash.
            this.originalMario.Velocity = this.noVelocity;
        }

        public void Update()
        {
            this.timeRemaining--; // decrement the time remaining

            // while the time remaining is not 0 elapse, here is the time when we play with colors
            if (this.timeRemaining > 0)
            {
                // The color changes every 4 frames through a 4-color cycle. timeRemaining 29 gives
                // 7 % 4 = 3, red; 16 gives 4 % 4 = 0, white.
                if ((this.timeRemaining / 4) % 4 == 0)
                {
                    this.SetTintColor(Color.White);
                }
                else if ((this.timeRemaining / 4) % 4 == 1)
                {
                    this.SetTintColor(Color.Green);
                }
                else if ((this.timeRemaining / 4) % 4 == 2)
                {
                    this.SetTintColor(Color.Black);
                }
                else if ((this.timeRemaining / 4) % 4 == 3)
                {
                    this.SetTintColor(Color.Red);
                }

                // The wrapped Mario still updates so its animation runs under the tint.
                this.originalMario.Update();
            }
            else // when the time has elapsed, decorate back to the original mario form
            {
                this.RemoveDecorator(this.originalMario);
                // Velocity is restored after unwrapping, so Mario keeps the motion he had before
                // the power-up.
                this.originalMario.Velocity = this.tempVelocity;
            }
        }

        public void Draw()
        {
            this.originalMario.Draw();
        }

        /// <summary>
        /// Input, damage and collisions are ignored while the flash runs.
        /// </summary>
        public void TakeDamage()
        {
        }

        public void PowerUp()
        {
        }

        public void Right()
        {
        }

        public void Left()
        {
        }

        public void Jump()
        {
        }

        public void Crouch()
        {
        }

        public void Idle()
        {
        }

        public void Stand()
        {
        }

        public void MakeDead()
        {
        }

        public void ForceRightState()
        {
        }

        public void Flagpole()
        {
            this.originalMario.Flagpole();
        }

        public void Reset()
        {
            this.originalMario.Reset();
            // Ends the flash, so the next Update unwraps Mario.
            this.timeRemaining = 0;
        }

        public void RemoveDecorator(IMario mario)
        {
            this.originalMario.RemoveDecorator(mario);
            LevelPauseState.SetAllUpdateState();
        }

        public void SetTintColor(Color newTintColor)
        {
            this.originalMario.SetTintColor(newTintColor);
        }

        public void CollideWith(IInteractiveObject other, CollisionSide side)
        {
        }

        public void Action()
        {
            this.originalMario.Action();
        }
        
        public void StopAction()
        {
            this.originalMario.StopAction();
        }

        public bool IsSmall()
        {
            // Fire Mario is always big.
            return false;
        }

        public void Fireball()
        {
            this.originalMario.Fireball();
        }

        public void SetupPipeMario()
        {
            this.originalMario.SetupPipeMario();
        }
    }
}
