/*
 * Star item with its own movement, not using an IPowerUpState. For 45 updates it plays the spawn
 * sprite and does not move or react to blocks; on update 45 it swaps to the moving sprite, and
 * after that it moves by its velocity. Landing on solid blocks makes it bounce, and side contacts
 * flip its direction; it registers itself with ObjectController and removes itself when the player
 * touches it.
 */
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace MarioSprint0
{
    class Star : IDynamicObject, IInteractiveObject
    {
        private IAnimatedSprite sprite;
        private Vector2 currentPosition;
        /// <summary>
        /// Sign gives the direction; TurnRight and TurnLeft set it to plus or minus
        /// horizontalSpeed.
        /// </summary>
        private int horizontalVelocity;
        private int horizontalSpeed = 3;
        /// <summary>
        /// Upward speed given on each landing, so the star keeps bouncing.
        /// </summary>
        private int bounceVelocity = -16;
        /// <summary>
        /// Downward speed given after a contact that is not a side or top.
        /// </summary>
        private int reflectVelocity = 8;
        /// <summary>
        /// Counts spawn updates up to 45, then once more to 46 and stops counting.
        /// </summary>
        private int currentFrame = 0;
        /// <summary>
        /// While true, block collisions are ignored so the star can rise out of its block.
        /// </summary>
        private bool isSpawning = true;

        public Vector2 Velocity { get; set; }

        public Star(Vector2 initialPosition)
        {
            ObjectController.Add(this);
            SoundFactory.PlayPowerUpAppearsSound();
            currentPosition = initialPosition;

            sprite = ItemFactory.MakeInitialStar();

            // Starts moving right.
            horizontalVelocity = horizontalSpeed;
        }

        public void Update()
        {
            if (currentFrame < 45)
            {
                sprite.Update();
                currentFrame++;
            }
            else if (currentFrame == 45)
            {
                isSpawning = false;
                sprite = ItemFactory.MakeStar();
                currentFrame++;
            }
            else
            {
                // X comes from horizontalVelocity each tick, so the horizontalSpeed set on landing
                // is replaced and the direction kept.
                Velocity = new Vector2(horizontalVelocity, Velocity.Y);
                // Caps falling speed at 18 units per tick.
                if (Velocity.Y > 18)
                {
                    Velocity = new Vector2(Velocity.X, 18);
                }
                currentPosition = Vector2.Add(currentPosition, Velocity);
                sprite.Update();
            }
        }

        public void Draw()
        {
            sprite.Draw(currentPosition, Color.White);
        }

        public void TurnRight()
        {
            horizontalVelocity = horizontalSpeed;
        }

        public void TurnLeft()
        {
            horizontalVelocity = -horizontalSpeed;
        }

        Vector2 IInteractiveObject.Position
        {
            get { return currentPosition; }
            set { currentPosition = value; }
        }

        int IInteractiveObject.Width
        {
            get { return sprite.Width; }
        }

        int IInteractiveObject.Height
        {
            get { return sprite.Height; }
        }

        public void CollideWith(IInteractiveObject other, CollisionSide side)
        {
            if (other is IMario)
            {
                ObjectController.Remove(this);
            }

            // Only solid blocks after spawning affect the star.
            if (other is IBlock && ((IBlock)other).Solid && !isSpawning)
            {
                // Right contact leaves the star right of the block, so it heads right; Left does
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
                    // Snaps onto the block top and bounces up at 16 units per tick.
                    currentPosition.Y = other.Position.Y - sprite.Height;
                    Velocity = new Vector2(horizontalSpeed, bounceVelocity);
                }
                else
                {
                    Velocity = new Vector2(horizontalSpeed, reflectVelocity);
                }
            }
        }
    }
}
