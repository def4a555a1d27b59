/*
 * Wraps a Mario object while it sinks into a pipe, then moves it to the dungeon. The constructor
 * takes the wrapper off physics and plays the pipe sound. Each Update pushes the wrapped Mario
 * down one pixel and counts down a timer. When the timer runs out, the wrapper removes itself,
 * places Mario at the dungeon location, starts the dungeon music and moves the camera. Movement,
 * damage, power-up and collision calls do nothing, so none of them can interrupt the descent,
 * while drawing and a few other calls pass through to the wrapped Mario.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;
using System;

namespace MarioSprint0
{
    class DownPipeMario : IMario, IDynamicObject, IInteractiveObject
    {
        private IMario originalMario;
        private Vector2 downPipeVelocity;
        /// <summary>
        /// Updates left before the teleport: 100 updates count it down to 0 and the 101st performs
        /// the teleport, so Mario is shown sinking 100 pixels.
        /// </summary>
        private int teleportTimer = 100;

        #region IInteractiveObject shenanigans
        public Vector2 Velocity { get { return originalMario.Velocity; } set { originalMario.Velocity = value; } }
        Vector2 IInteractiveObject.Position { get { return originalMario.Position; } set { originalMario.Position = value; } }
        int IInteractiveObject.Width { get { return originalMario.Width; } }
        int IInteractiveObject.Height { get { return originalMario.Height; } }
        #endregion

        #region Constructor and Update
        public DownPipeMario(IMario originalMario)
        {
            this.originalMario = originalMario;
            ObjectController.RemovePhysics(this);
            SoundFactory.PlayPipeDamageSound();
        }

        public void Update()
        {
            // Small Mario is forced idle on every update of the descent; other forms are only
            // switched to standing when the teleport happens.
            if (IsSmall()) originalMario.Idle();
            downPipeVelocity = new Vector2(0f, 1f);
            originalMario.Position = originalMario.Position + downPipeVelocity;
            if (teleportTimer == 0)
            {
                RemoveDecorator(originalMario);
                if (!IsSmall()) originalMario.Stand();
                // Setting the position here overwrites the one-pixel move made earlier in this
                // same update.
                originalMario.Position = Constant.DungeonLocation;            
                SoundFactory.PlayDungeonMusic();
                Camera.SetToDungeon();
            }
            else teleportTimer--;
        }

        public void Draw()
        {
            originalMario.Draw();
        }
        #endregion

        #region State Related
        public void TakeDamage() { }

        public void PowerUp() { }
        #endregion

        #region Movement Related

        public void Right() { }

        public void Left() { }

        public void Jump() { }

        public void Crouch() { }
        #endregion

        #region ActionNStops and other boring methods
        public void Idle() { }

        public void Stand() { }

        public void MakeDead() { }

        public void ForceRightState() { }

        public void Flagpole()
        {
            originalMario.Flagpole();
        }

        public void Reset()
        {
            originalMario.Reset();
        }

        public void RemoveDecorator(IMario mario)
        {
            originalMario.RemoveDecorator(mario);
            // After the inner removal, the level pause state is switched to its update-all mode.
            LevelPauseState.SetAllUpdateState();
        }

        public void SetTintColor(Color newTintColor)
        {
            originalMario.SetTintColor(newTintColor);
        }

        /// <summary>
        /// Empty, so no collision acts on Mario while it is in the pipe.
        /// </summary>
        public void CollideWith(IInteractiveObject other, CollisionSide side) { }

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

        public void SetupPipeMario()
        {
            originalMario.SetupPipeMario();
        }
        public void Fireball(){
            originalMario.Fireball();
        }
        #endregion
    }
}
