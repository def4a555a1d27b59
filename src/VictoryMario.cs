/*
 * Wraps an IMario after the level is won, playing the victory music when created and pushing the
 * wrapped Mario to the right on every update while ignoring input, damage and power-ups. Velocity,
 * position, size, drawing and collisions are forwarded to the wrapped Mario.
 */
using System;
using Microsoft.Xna.Framework;

namespace MarioSprint0
{
    class VictoryMario : IMario
    {
        private IMario originalMario;

        private Vector2 victoryVelocity;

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

        public VictoryMario(IMario originalMario)
        {
            this.originalMario = originalMario;
            // Called both here and in RemoveDecorator, so this state is set as soon as the wrapper
            // is created.
            LevelPauseState.SetAllUpdateState();
            SoundFactory.PlayVictoryMusic();
        }

        public void Update()
        {
            originalMario.Update();
            // The wrapped Update runs first with the previous velocity; X is then forced to 3
            // while the Y it produced is kept, so the forced speed takes effect on the next
            // Update.
            victoryVelocity = new Vector2(3, originalMario.Velocity.Y);
            originalMario.Velocity = victoryVelocity;
        }
        public void Draw() { originalMario.Draw(); }
        /// <summary>
        /// Input, damage and power-up calls are ignored during the victory walk.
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
            LevelPauseState.SetAllUpdateState();
        }
        public void SetTintColor(Color newTintColor) { originalMario.SetTintColor(newTintColor); }

        /// <summary>
        /// Unlike UpPipeMario, collisions are passed through to the wrapped Mario.
        /// </summary>
        public void CollideWith(IInteractiveObject other, CollisionSide side) { originalMario.CollideWith(other, side); }
        public void Action() { originalMario.Action(); }
        public void StopAction() { originalMario.StopAction(); }
        public bool IsSmall() { return originalMario.IsSmall(); }
        public void Fireball() { originalMario.Fireball(); }
        
        public void SetupPipeMario() 
        {
            originalMario.SetupPipeMario();
        }
    }
}
