/*
 * Knocked-out state of the koopa. It plays the kick sound, sets vertical speed -1 on the first
 * frame and 1 at frame 8, and after 300 frames swaps the koopa to NullKoopa. TakeDamage, turning,
 * Null and Reset all do nothing here.
 */
using Microsoft.Xna.Framework;

namespace MarioSprint0
{
    class BumpedKoopa : IEnemyState
    {
        private IAnimatedSprite sprite;
        Koopa koopa;
        private int currentFrame = 0;
        private int lastFrame = 300;

        public BumpedKoopa(Koopa koopa)
        {
            this.koopa = koopa;
            sprite = EnemyFactory.MakeBumpedKoopa();
            SoundFactory.PlayKickSound();
        }

        public void Draw(Vector2 position)
        {
            sprite.Draw(position, Color.White);
        }

        public void Update()
        {
            if (currentFrame == 0)
            {
                koopa.verticalVelocity = -1;
            }
            if (currentFrame == 8)
            {
                koopa.verticalVelocity = 1;
            }
            // Frames 0 to 299 animate; from 300 on, each Update assigns a fresh NullKoopa.
            if (currentFrame < lastFrame)
            {
                currentFrame++;
                sprite.Update();
            }
            else
            {
                koopa.state = new NullKoopa(koopa);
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
        public void TakeDamage() { }
        /// <summary>
        /// Null and Reset are empty, so a koopa in this state ignores both until the frame count
        /// runs out.
        /// </summary>
        public void Null() { }
        public void Reset() { }
    }
}
