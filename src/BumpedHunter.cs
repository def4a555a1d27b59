/*
 * Knocked-out state of the hunter, entered through Hunter.GetBumpedLeft or GetBumpedRight. It
 * plays a short hop and then a fall, and after 300 frames it replaces itself with NullHunter. The
 * horizontal speed of ±2 set by the bump is never overwritten here, so the hunter keeps sliding
 * while it falls.
 */
using Microsoft.Xna.Framework;

namespace MarioSprint0
{
    class BumpedHunter : IEnemyState
    {
        private IAnimatedSprite sprite;
        Hunter hunter;
        int currentFrame = 0;
        int lastFrame = 300;

        public BumpedHunter(Hunter hunter)
        {
            this.hunter = hunter;
            sprite = EnemyFactory.MakeBumpedHunter();
            SoundFactory.StopHunterGrowl();
            SoundFactory.PlayKickSound();
        }

        public void Draw(Vector2 position)
        {
            sprite.Draw(position, Color.White);
        }

        public void Update()
        {
            // Hunter.Update adds verticalVelocity to Velocity.Y before calling this. Setting -1 at
            // frame 0 and 1 at frame 8 therefore lowers Velocity.Y by 8 over eight updates and
            // then raises it by 1 per frame, up to the cap of 18.
            if (currentFrame == 0)
            {
                hunter.verticalVelocity = -1;
            }
            if (currentFrame == 8)
            {
                hunter.verticalVelocity = 1;
            }
            if (currentFrame < lastFrame)
            {
                currentFrame++;
                sprite.Update();
            }
            else
            {
                hunter.state = new NullHunter(hunter);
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

        public void TurnRight() { }
        public void TurnLeft() { }
        /// <summary>
        /// Empty, so the player-height check in Hunter.Update cannot start an attack while the
        /// hunter is knocked out.
        /// </summary>
        public void TakeDamage() { }
        public void Null()
        {
            hunter.state = new NullHunter(hunter);
        }

        public void Reset()
        {
            hunter.state = new LeftMovingHunter(hunter);
        }
    }
}
