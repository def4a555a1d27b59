/*
 * Mushroom or fire flower item that moves through a swappable IPowerUpState, starting with
 * InitialPowerUp. The state sets horizontalVelocity each Update and swaps itself on turns, while
 * this class moves the item, caps falling speed, handles block contacts and removes itself when
 * the player touches it. isFireFlower follows the item through every state so the sprite and bump
 * rules stay consistent.
 */
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace MarioSprint0
{
    class PowerUp : IDynamicObject, IInteractiveObject
    {
        private Vector2 currentPosition;
        public IPowerUpState state;
        /// <summary>
        /// Fixed at construction and passed to each state.
        /// </summary>
        public bool isFireFlower;
        /// <summary>
        /// Counts up to 25; bumps before that are ignored.
        /// </summary>
        private int currentFrame;

        public int horizontalVelocity;

        public Vector2 Velocity { get; set; }

        public PowerUp(Vector2 initialPosition, bool isFireFlower)
        {
            ObjectController.Add(this);
            currentFrame = 0;
            this.isFireFlower = isFireFlower;
            currentPosition = initialPosition;

            state = new InitialPowerUp(this, this.isFireFlower);
        }

        /// <summary>
        /// Uses the velocity the state set last tick; the state updates after the move.
        /// </summary>
        public void Update()
        {
            Velocity = new Vector2(horizontalVelocity, Velocity.Y);
            // Falling speed is capped at 18 units per tick.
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
        /// Only a mushroom bounces; a fire flower stays where it is when the block under it bumps.
        /// </summary>
        public void GetBumped()
        {
            if (!isFireFlower && currentFrame > 24)
            {
                Velocity = new Vector2(0, -10);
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
            // Scoring and the power change happen in the player's collision code; the item only
            // removes itself.
            if (other is IMario)
            {
                ObjectController.Remove(this);
            }

            if (other is IBlock)
            {
                // Right contact leaves the item right of the block, so it heads right; Left does
                // the reverse.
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
                    // Landing snaps the item onto the block top and zeroes vertical speed.
                    currentPosition.Y = other.Position.Y - state.Height;
                    Velocity = new Vector2(horizontalVelocity, 0);
                }

                // Outside the chain above, so a landing on a bumping block also runs the bump
                // check.
                if (side == CollisionSide.Top && ((IBlock)other).IsBumping)
                {
                    GetBumped();
                }
            }
        }
    }
}
