/*
 * Inert crawler state: it draws and updates nothing and has a 0×0 size. Reset is the only member
 * that does anything, passing the call to the crawler itself.
 */
using Microsoft.Xna.Framework;

namespace MarioSprint0
{
    class NullCrawler : ICrawlerState
    {
        WallCrawler crawler;

        public NullCrawler(WallCrawler crawler)
        {
            this.crawler = crawler;
        }

        public void Draw(Vector2 position) { }
        public void Update() { }
        public void TakeDamage() { }
        public void Null() { }
        public void Reset()
        {
            crawler.Reset();
        }

        int ICrawlerState.Height
        {
            get { return 0; }
        }

        int ICrawlerState.Width
        {
            get { return 0; }
        }
    }
}
