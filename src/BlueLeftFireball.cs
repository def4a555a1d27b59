/*
 * A blue fireball that starts at the given point and moves left 5 units per frame after an upward
 * launch. It bounces off solid block tops and explodes when it hits the side of a block, hits an
 * enemy or uses up its bounce count. The constructor picks the launch speed. Update moves the
 * fireball by Velocity and runs the countdown after an explosion. CollideWith either changes
 * Velocity or calls Explode. Explode stops the motion, swaps in an explosion sprite and starts the
 * countdown that ends with the fireball removing itself from ObjectController.
 */
using Microsoft.Xna.Framework;

namespace MarioSprint0
{
    // Blue Fireball moving left created by dying underground with fire mario
    internal class BlueLeftFireball : IBlueFireball
    {
        // Instance variables
        private Vector2 basePosition;
        /// <summary>
        /// Starts equal to basePosition. Update, Draw and Position all use this copy, so
        /// basePosition keeps the spawn point.
        /// </summary>
        private Vector2 currentPosition;
        private IAnimatedSprite sprite;
        /// <summary>
        /// Zero while the fireball is flying. Explode sets it to 4 and each Update lowers it until
        /// it reaches 1.
        /// </summary>
        private int explosionTimer;
        private bool exploded;

        private Vector2 velocity;
        public Vector2 Velocity { get => velocity; set => velocity = value; }

        /// <summary>
        /// Leftward speed: -5 while flying and 0 after Explode. Update copies it into Velocity.X
        /// every frame.
        /// </summary>
        int horizontalVelocity;

        public Vector2 Position { get { return currentPosition; } set { currentPosition = value; } }
        /// <summary>
        /// Read from the current sprite, so the collision size changes when Explode swaps in the
        /// explosion sprite.
        /// </summary>
        int IInteractiveObject.Width { get { return sprite.Width; } }
        int IInteractiveObject.Height { get { return sprite.Height; } }

        private bool isTop = false;
        /// <summary>
        /// Lowered on every block contact, whatever the side. The contact that takes it from 1 to 0
        /// explodes the fireball, so the fourth block contact always ends it.
        /// </summary>
        private int bounceLimit = 4;

        // Constructor
        public BlueLeftFireball(Vector2 target, bool top)
        {
            basePosition = target;
            currentPosition = basePosition;
            isTop = top;
            horizontalVelocity = -5;
            exploded = false;
            sprite = ItemFactory.MakeBlueLeftFireball();

            // Determines the y velocity of fireball going to the top or floor
            if (isTop)
            {
                // A top-bound fireball launches at -21 and a floor-bound one at -12. A negative Y
                // moves it up the screen.
                Velocity = new Vector2(Constant.zeroCoord, -21);
            }
            else
            {
                Velocity = new Vector2(Constant.zeroCoord, -12);
            }
        }

        public void Update()
        {
            // Controls delay after exploding
            if (explosionTimer > 0)
            {
                // Trace: Explode sets 4, and later Updates take it to 3, then 2, then 1. The
                // Update that sees 1 marks the fireball exploded and removes it, and the timer
                // stays at 1 after that.
                if (explosionTimer == 1)
                {
                    exploded = true;
                    ObjectController.Remove(this);
                }
                else explosionTimer--;
            }

            // X is overwritten from horizontalVelocity every frame, so the X of 3 set in
            // CollideWith never moves the fireball; only the Y part of those assignments carries
            // over.
            Velocity = new Vector2(horizontalVelocity, Velocity.Y);
            currentPosition = Vector2.Add(currentPosition, Velocity);

            sprite.Update();
        }

        public void Draw()
        {
            if (!exploded)
            {
                sprite.Draw(currentPosition, Color.White);
            }
        }

        // Determines what happens when a blue left fireball collides with another interactive object
        public void CollideWith(IInteractiveObject other, CollisionSide side)
        {
            // Collides with a wall or block
            if (other is IBlock)
            {
                bounceLimit--;
                if (side == CollisionSide.Right)
                {
                    Explode();
                }
                else if (side == CollisionSide.Left)
                {
                    Explode();
                }
                else if (side == CollisionSide.Top && ((IBlock)other).Solid)
                {
                    // Puts the fireball's bottom on the block top and relaunches it upward at -12.
                    currentPosition.Y = other.Position.Y - sprite.Height;
                    Velocity = new Vector2(3, -12);
                }
                else
                {
                    Velocity = new Vector2(3, Velocity.Y);
                }
            }
            // Collides with an enemy or bounce limit is reached
            if (other is IEnemy || bounceLimit == Constant.zeroCoord)
            {
                // Checked after the block branch, so the contact that brings bounceLimit to zero
                // explodes the fireball even when that contact was a top bounce.
                Explode();
            }

        }

        // Blue explosion created by blue fireball dying
        private void Explode()
        {
            ObjectController.RemoveCollision(this);
            Velocity = new Vector2(Constant.zeroCoord, Constant.zeroCoord);
            horizontalVelocity = Constant.zeroCoord;
            // With 4 here, the fireball is removed on the fourth Update after Explode, and the
            // exploded flag then keeps Draw from drawing it.
            explosionTimer = 4;
            sprite = ItemFactory.MakeBlueExplosion();
        }
    }
}
