/*
 * Patrol state of the hunter moving left. It forces a speed of -1 every frame and growls once per
 * Hunter.currentFrame cycle. It flips to RightMovingHunter on TurnRight and starts an attack on
 * TakeDamage, which Hunter.Update calls whenever the player is level or above.
 */
using Microsoft.Xna.Framework;

namespace MarioSprint0
{
    class LeftMovingHunter : IEnemyState
    {
        private IAnimatedSprite sprite;
        Hunter hunter;

        public LeftMovingHunter(Hunter hunter)
        {
            this.hunter = hunter;
            sprite = EnemyFactory.MakeMovingHunter();
        }

        public void Draw(Vector2 position)
        {
            sprite.Draw(position, Color.White);
        }

        public void Update()
        {
            // Written every frame, so any other horizontal speed left from before is replaced by
            // -1 on the next update.
            hunter.horizontalVelocity = -1;
            sprite.Update();
            // currentFrame is 0 once every 601 frames, so the growl repeats at that period while
            // patrolling.
            if(hunter.currentFrame == 0)
            {
                SoundFactory.PlayHunterGrowl();
            }
        }

        int IEnemyState.Height
        {
            get { return sprite.Height; }
        }

        int IEnemyState.Width
        {
            get { return sprite.Width; }
        }

        public void TurnRight()
        {
            hunter.state = new RightMovingHunter(hunter);
        }

        /// <summary>
        /// Already facing left, so a left turn has nothing to do.
        /// </summary>
        public void TurnLeft() {}

        public void TakeDamage()
        {
            hunter.state = new AttackingHunter(hunter);
        }

        public void Null()
        {
            hunter.state = new NullHunter(hunter);
        }

        public void Reset()
        {
            // Builds a new instance rather than keeping this one, so the sprite animation
            // restarts.
            hunter.state = new LeftMovingHunter(hunter);
        }
    }
}
