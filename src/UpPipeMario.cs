/*
 * Wraps an existing IMario while it rises out of a pipe, forwarding velocity, position, size,
 * drawing and a few actions to the wrapped Mario while ignoring input, damage and collisions. The
 * constructor idles the wrapped Mario, removes it from physics, shifts it right and works out how
 * many updates to rise. Each Update forces an upward velocity, updates the wrapped Mario and
 * counts down, and at zero asks the wrapped Mario to drop this wrapper.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace MarioSprint0
{
    class UpPipeMario : IMario
    {
        private IMario originalMario;

        private Vector2 upPipeVelocity;
        /// <summary>
        /// Updates left before the wrapper is removed; set once by DetermineUpDistance.
        /// </summary>
        private int upDistance;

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

        public UpPipeMario(IMario originalMario)
        {
            this.originalMario = originalMario;
            this.originalMario.Idle();
            ObjectController.RemovePhysics(this);
            // Adds 16 * Scale / 2 to X; with a Scale of 2, for example, Mario moves 16 pixels
            // right.
            this.originalMario.Position = new Vector2(this.originalMario.Position.X + (16 * Constant.Scale / 2), this.originalMario.Position.Y);

            DetermineUpDistance();
        }

        public void Update()
        {
            // Reassigned every update, so any velocity change made by the wrapped Update does not
            // carry into the next one; negative Y is upward on screen.
            upPipeVelocity = new Vector2(0, -1);
            originalMario.Velocity = upPipeVelocity;
            originalMario.Update();

            // With a Scale of 2, a small Mario starts at 64 and the wrapper is removed on the 65th
            // update.
            if (upDistance == 0)
                RemoveDecorator(originalMario);
            else
            {
                upDistance--;
            }
        }
        public void Draw() { originalMario.Draw(); }
        /// <summary>
        /// Input, damage and power-up calls do nothing while rising.
        /// </summary>
        public void TakeDamage() { }
        public void PowerUp() { }
        public void Right() { }
        public void Left() { }
        public void Jump() { }
        public void Crouch() { }
        public void Idle() { }
        public void Stand() { }
        public void MakeDead() { }
        public void ForceRightState() { }
        public void Flagpole() { originalMario.Flagpole(); }
        public void Reset() { originalMario.Reset(); }

        public void RemoveDecorator(IMario mario) 
        { 
            originalMario.RemoveDecorator(mario);
            // Runs after the wrapped Mario has handled the removal.
            LevelPauseState.SetAllUpdateState();
        }

        public void SetTintColor(Color newTintColor) { originalMario.SetTintColor(newTintColor); }

        public void CollideWith(IInteractiveObject other, CollisionSide side) { }
        public void Action() { originalMario.Action(); }
        public void StopAction() { originalMario.StopAction(); }
        public bool IsSmall() { return originalMario.IsSmall(); }

        private void DetermineUpDistance()
        {
            // IsSmall is read once in the constructor; the cast truncates a fractional Scale.
            if (IsSmall())
                upDistance = 32 * (int)Constant.Scale;
            else
                upDistance = 48 * (int)Constant.Scale;
        }

        public void SetupPipeMario() 
        {
            originalMario.SetupPipeMario();
        }

        public void Fireball() 
        {
            originalMario.Fireball();
        }
    }
}
