/*
 * Patrol state of the hunter moving right, mirroring the left patrol. It forces a speed of 1 every
 * frame and growls when Hunter.currentFrame is 0. It flips to LeftMovingHunter on TurnLeft and
 * attacks on TakeDamage.
 */
using Microsoft.Xna.Framework;

namespace MarioSprint0
{
    class RightMovingHunter : IEnemyState
    {
        private IAnimatedSprite sprite;
        Hunter hunter;

        public RightMovingHunter(Hunter hunter)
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
            // Written every frame, so earlier horizontal speeds are replaced by 1 on each update.
            hunter.horizontalVelocity = 1;
            sprite.Update();
            if (hunter.currentFrame == 0)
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

        /// <summary>
        /// Already facing right, so a right turn does nothing.
        /// </summary>
        public void TurnRight() { }

        public void TurnLeft()
        {
            hunter.state = new LeftMovingHunter(hunter);
        }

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
            // Reset always returns to a left patrol, not to this right-moving state.
            hunter.state = new LeftMovingHunter(hunter);
        }
    }
}
