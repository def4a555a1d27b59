/*
 * Wraps a Mario object for 200 updates of invincibility. Each Update counts down, sets a
 * flickering tint on the wrapped Mario and updates it; when the count runs out, the decorator
 * removes itself instead. Damage calls do nothing, collisions reach the wrapped Mario only for
 * blocks, stars, power-ups and static coins, and the remaining calls pass straight through.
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
    class InvincibleMario : IMario, IDynamicObject, IInteractiveObject
    {
        private IMario originalMario;
        /// <summary>
        /// Counted down before the check, so the wrapped Mario is updated 199 times and the 200th
        /// update removes the decorator.
        /// </summary>
        private int timeRemaining = 200;

        #region IInteractiveObject shenanigans
        public Vector2 Velocity { get { return originalMario.Velocity; } set { originalMario.Velocity = value; } }
        Vector2 IInteractiveObject.Position { get { return originalMario.Position; } set { originalMario.Position = value; } }
        int IInteractiveObject.Width { get { return originalMario.Width; } }
        int IInteractiveObject.Height { get { return originalMario.Height; } }
        #endregion

        #region Constructor and Update
        public InvincibleMario(IMario originalMario)
        {
            this.originalMario = originalMario;
        }

        public void Update()
        {
            timeRemaining--;
            if (timeRemaining > 0)
            {
                // timeRemaining % 10 / 2 is integer math from 0 to 4. Remainders 0 to 7 give 0 to
                // 3 and a tint scaled to 70%, while remainders 8 and 9 give 4 and an all-zero,
                // fully transparent tint. For example, 198 gives 4 and hides Mario, while 195
                // gives 2, so Mario is hidden on 2 of every 10 updates.
                if (timeRemaining % 10 / 2 < 4) originalMario.SetTintColor(Color.White * 0.7f);
                else if (timeRemaining % 10 / 2 > 3) originalMario.SetTintColor(Color.White * 0f);
                originalMario.Update();
            }
            else RemoveDecorator(originalMario);
        }

        public void Draw()
        {
            originalMario.Draw();
        }
        #endregion

        #region State Related
        public void TakeDamage() { }

        public void PowerUp() 
        {
            originalMario.PowerUp();
        }
        #endregion

        #region Movement Related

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
        #endregion

        #region ActionNStops and other boring methods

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
            // Zeroing the timer makes the next Update count it to -1 and remove the decorator.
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

        public void CollideWith(IInteractiveObject other, CollisionSide side)
        {
            // Only these object types reach the wrapped Mario; every other collision is dropped
            // here.
            if (other is IBlock || other is Star || other is PowerUp || other is StaticCoin)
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
