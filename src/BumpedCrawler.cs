/*
 * Knocked-out state of the wall crawler. It plays the kick sound on entry, sets a short
 * up-then-down vertical speed, and draws the sprite turned a quarter turn. After 300 frames it
 * hands off to crawler.Null().
 */
using Microsoft.Xna.Framework;

namespace MarioSprint0
{
    class BumpedCrawler : ICrawlerState
    {
        private IAnimatedSprite sprite;
        WallCrawler crawler;
        int ICrawlerState.Height
        {
            get { return sprite.Height; }
        }

        int ICrawlerState.Width
        {
            get { return sprite.Width; }
        }

        int currentFrame = 0;
        int lastFrame = 300;

        public BumpedCrawler(WallCrawler crawler)
        {
            this.crawler = crawler;
            sprite = EnemyFactory.MakeBumpedCrawler();
            SoundFactory.PlayKickSound();
        }

        public void Draw(Vector2 position)
        {
            // PiOver2 is a quarter turn in radians, so the bumped sprite is always drawn rotated
            // by that fixed amount, whatever the living state's angle was.
            float drawAngle = MathHelper.PiOver2;
            sprite.Draw(position, Color.White, drawAngle);
        }

        public void Update()
        {            
            // The crawler gets -2 on the first update and 1 at frame 16; frames 1 to 15 change
            // nothing.
            if (currentFrame == 0)
            {
                crawler.verticalVelocity = -2;
            }

            if (currentFrame == 16)
            {
                crawler.verticalVelocity = 1;
            }

            // currentFrame counts 0 to 300; once it reaches 300 every further Update calls
            // crawler.Null() instead of animating.
            if (currentFrame < lastFrame)
            {
                currentFrame++;
                sprite.Update();
            }
            else
            {
                crawler.Null();
            }
        }

        public void TakeDamage() { }
        public void Null()
        {
            crawler.Null();
        }
        public void Reset()
        {
            crawler.Reset();
        }
    }
}
