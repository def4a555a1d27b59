/*
 * Extra-life item that moves on its own and hands its drawing, size and horizontal speed to a
 * swappable IPowerUpState. The current state writes horizontalVelocity on each Update and replaces
 * itself on turns, while this class applies velocity, caps falling speed and reacts to blocks and
 * the player. It registers itself with ObjectController on construction and removes itself when
 * the player touches it.
 */
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace MarioSprint0
{
    class OneUp : IDynamicObject, IInteractiveObject
    {
        private Vector2 currentPosition;
        /// <summary>
        /// Swapped by the states themselves when they turn; starts as InitialOneUp.
        /// </summary>
        public IPowerUpState state;
        /// <summary>
        /// Written by the state during Update and read at the start of the next Update.
        /// </summary>
        public int horizontalVelocity;
        /// <summary>
        /// Counts up to 25 and stops; bumps are ignored until it passes 24.
        /// </summary>
        private int currentFrame;

        public Vector2 Velocity { get; set; }

        public OneUp(Vector2 initialPosition)
        {
            ObjectController.Add(this);
            currentPosition = initialPosition;
            state = new InitialOneUp(this);
            currentFrame = 0;
        }

        public void Update()
        {
            // Velocity uses the value the state wrote last tick, then the state runs after the
            // move.
            Velocity = new Vector2(horizontalVelocity, Velocity.Y);
            // Caps falling speed at 18 units per tick.
            if (Velocity.Y > 18)
            {
                Velocity = new Vector2(Velocity.X, 18);
            }
            currentPosition = Vector2.Add(currentPosition, Velocity);
            state.Update();
            if (currentFrame < 25)
            {
                currentFrame++;
            }
        }

        public void Draw()
        {
            state.Draw(currentPosition);
        }

        /// <summary>
        /// Throws the item up at 12 units per tick when the block below it bumps.
        /// </summary>
        public void GetBumped()
        {
            if (currentFrame > 24)
            {
                Velocity = new Vector2(0, -12);
            }
        }

        public void TurnRight()
        {
            state.TurnRight();
        }

        public void TurnLeft()
        {
            state.TurnLeft();
        }

        Vector2 IInteractiveObject.Position
        {
            set { currentPosition = value; }
            get { return currentPosition; }
        }

        int IInteractiveObject.Width
        {
            get { return state.Width; }
        }

        int IInteractiveObject.Height
        {
            get { return state.Height; }
        }

        public void CollideWith(IInteractiveObject other, CollisionSide side)
        {
            // The player's side effects come from the player collision code; here the item adds
            // the life and removes itself.
            if (other is IMario)
            {
                SoundFactory.PlayOneUpSound();
                Constant.MarioLives++;
                ObjectController.Remove(this);
            }

            if (other is IBlock)
            {
                // A Right-side contact leaves the item to the right of the block, so it turns to
                // head right, and Left does the reverse.
                if (side == CollisionSide.Right)
                {
                    TurnRight();
                }
                else if (side == CollisionSide.Left)
                {
                    TurnLeft();
                }
                else if (side == CollisionSide.Top && ((IBlock)other).Solid)
                {
                    // Lands on a solid block: snaps to its top and zeroes vertical speed while
                    // keeping horizontal speed.
                    currentPosition.Y = other.Position.Y - state.Height;
                    Velocity = new Vector2(horizontalVelocity, 0);
                }

                // Checked apart from the chain above, so a landing on a bumping block also
                // bounces.
                if (side == CollisionSide.Top && ((IBlock)other).IsBumping)
                {
                    GetBumped();
                }
            }
        }
    }
}
