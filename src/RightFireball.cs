/*
 * Mario's rightward fireball, behaving like LeftFireball but moving 9 units per frame to the
 * right. It bounces on solid block tops, falls past other block contacts, and explodes on block
 * sides or enemies, with no bounce limit. Update forces Velocity.X to horizontalVelocity before
 * moving, and runs the countdown that removes it on the fourth Update after Explode. Each Explode
 * call lowers the global Constant.FireballCount.
 */
using Microsoft.Xna.Framework;

namespace MarioSprint0
{
    // Controls right moving fireballs
    internal class RightFireball : IFireball
    {
        // Instance variables
        private IAnimatedSprite sprite;
        private Vector2 currentPosition;
        private int horizontalVelocity;
        private int explosionTimer;
        /// <summary>
        /// Holds only a temporary copy of the global fireball count inside Explode.
        /// </summary>
        private int numFireballs;
        private bool exploded;
        private Vector2 velocity;
        public Vector2 Velocity { get => velocity; set => velocity = value; }
        
        // Constructor
        public RightFireball(Vector2 initialPosition)
        {
            currentPosition = initialPosition;
            sprite = ItemFactory.MakeFireball();
            // Rightward speed. Update rewrites Velocity.X from it every frame, so CollideWith's X
            // values do not move the fireball.
            horizontalVelocity = 9;
            exploded = false;
            SoundFactory.PlayFireballSound();
        }

        public void Update()
        {
            // Logic for delay before fireball deletion
            if (explosionTimer > Constant.zeroCoord)
            {
                // Trace: Explode sets 4, and Updates take it to 3, 2, then 1. The Update that sees
                // 1 hides the fireball and removes it.
                if (explosionTimer == 1)
                {
                    exploded = true;
                    ObjectController.Remove(this);
                }
                else explosionTimer--;
            }
            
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
        Vector2 IInteractiveObject.Position { get { return currentPosition; } set { currentPosition = value; } }
        int IInteractiveObject.Width { get { return sprite.Width; } }
        int IInteractiveObject.Height { get { return sprite.Height; } }
        
        // Handles collisions with fireball
        public void CollideWith(IInteractiveObject other, CollisionSide side)
        {
            if (other is IBlock)
            {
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
                    // Other block contacts, such as a bottom or a non-solid top, set a downward Y
                    // speed of 8.
                    Velocity = new Vector2(3, 8);
                }
            }
            // An enemy contact explodes the fireball whatever the side.
            if (other is IEnemy)
            {
                Explode();
            }
        }
        
        // Fireball explodes on collision with a block, enemy or ground
        private void Explode()
        {
            ObjectController.RemoveCollision(this);
            Velocity = new Vector2(Constant.zeroCoord, Constant.zeroCoord);
            horizontalVelocity = Constant.zeroCoord;
            explosionTimer = 4;
            sprite = ItemFactory.MakeExplosion();
            // Each Explode call lowers the shared count by Constant.onePowerUp.
            numFireballs = Constant.FireballCount;
            Constant.FireballCount = numFireballs - Constant.onePowerUp;
        }
    }
}
