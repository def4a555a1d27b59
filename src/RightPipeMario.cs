/*
 * Wraps the current player while it walks into a side pipe, forwarding position, size and velocity
 * to the wrapped IMario. For 100 updates it forces a slow walk to the right and ignores input,
 * damage and collisions through empty methods. When the timer runs out it removes itself, moves
 * the player to the pipe spawn point and switches the camera and music back to the overworld.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace MarioSprint0
{
    class RightPipeMario : IMario, IDynamicObject, IInteractiveObject
    {
        /// <summary>
        /// All state queries and most actions go to this object.
        /// </summary>
        private IMario originalMario;
        private Vector2 rightPipeVelocity;

        /// <summary>
        /// Counts down one per Update; the move happens on the 101st update, when the value is 0.
        /// </summary>
        private int teleportTimer = 100;

        public Vector2 Velocity
        {
            get { return originalMario.Velocity; }
            set { originalMario.Velocity = value; }
        }

        Vector2 IInteractiveObject.Position
        {
            set { originalMario.Position = value; }
            get { return originalMario.Position; }
        }

        int IInteractiveObject.Width
        {
            get { return originalMario.Width; }
        }

        int IInteractiveObject.Height
        {
            get { return originalMario.Height; }
        }

        /// <summary>
        /// Idles the wrapped player and forces it to face right before the walk.
        /// </summary>
        public RightPipeMario(IMario originalMario)
        {
            this.originalMario = originalMario;
            this.originalMario.Idle();
            this.originalMario.ForceRightState();
            SoundFactory.PlayPipeDamageSound();
        }

        public void Update()
        {
            // Overwrites the wrapped player's velocity each tick, so it moves 1 unit right per
            // update whatever else changed it.
            rightPipeVelocity = new Vector2(1, 0);
            originalMario.Velocity = rightPipeVelocity;
            originalMario.Update();

            // RemoveDecorator runs first, then the position is set on the wrapped player.
            if (teleportTimer == 0)
            {
                RemoveDecorator(originalMario);
                originalMario.Position = Constant.PipeSpawnLocation;
                Camera.SetToOverworld();
                SoundFactory.PlayMusic();
                SetupPipeMario();
            }
            else
                teleportTimer--;
        }

        public void Draw()
        {
            originalMario.Draw();
        }

        /// <summary>
        /// Empty while in the pipe, so damage and input commands have no effect until the wrapper
        /// is removed.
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
            originalMario.Flagpole();
        }

        public void Reset()
        {
            originalMario.Reset();
        }

        /// <summary>
        /// Forwards removal to the wrapped player and sets update mode 0 so the whole level runs
        /// again.
        /// </summary>
        public void RemoveDecorator(IMario mario)
        {
            originalMario.RemoveDecorator(mario);
            LevelPauseState.SetAllUpdateState();
        }

        public void SetTintColor(Color newTintColor)
        {
            originalMario.SetTintColor(newTintColor);
        }

        /// <summary>
        /// Ignores every collision during the pipe walk.
        /// </summary>
        public void CollideWith(IInteractiveObject other, CollisionSide side)
        {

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
