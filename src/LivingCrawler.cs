/*
 * Normal state of the wall crawler: it animates and draws its sprite at a rotation fixed when the
 * state is created. It sets no speeds, and ignores damage and Null, so only Reset, which goes back
 * to the crawler, has any effect.
 */
using Microsoft.Xna.Framework;

namespace MarioSprint0
{
    class LivingCrawler : ICrawlerState
    {
        private WallCrawler crawler;
        private IAnimatedSprite sprite;

        /// <summary>
        /// Angle in radians, passed unchanged to every Draw.
        /// </summary>
        private float drawAngle;

        public LivingCrawler(WallCrawler crawler, float drawAngle)
        {
            this.crawler = crawler;
            sprite = EnemyFactory.MakeWallCrawler();

            this.drawAngle = drawAngle;
        }

        public void Draw(Vector2 position)
        {
            sprite.Draw(position, Color.White, drawAngle);
        }

        public void Update()
        {
            sprite.Update();
        }

        public void TakeDamage() { }
        public void Null() { }
        public void Reset()
        {
            crawler.Reset();
        }

        int ICrawlerState.Height
        {
            get { return sprite.Height; }
        }

        int ICrawlerState.Width
        {
            get { return sprite.Width; }
        }
    }
}
