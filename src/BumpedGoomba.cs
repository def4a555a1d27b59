/*
 * Goomba state entered when the goomba is bumped from below. Entering it plays the kick sound.
 * Update then gives the goomba a vertical velocity of -1 and, eight updates later, +1, while
 * stepping the bumped sprite. When the frame count runs out, the goomba's state is swapped for a
 * NullGoomba. Turning and damage are ignored here, and Null and Reset replace the state directly.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

namespace MarioSprint0 {
    class BumpedGoomba : IEnemyState {

        int currentFrame = 0;
        int lastFrame = 300;
        IAnimatedSprite sprite;
        Goomba goomba;

        public BumpedGoomba(Goomba goomba) {
            this.goomba = goomba;
            this.sprite = EnemyFactory.MakeBumpedGoomba();
            SoundFactory.PlayKickSound();
        }

        public void Draw(Vector2 position) {
            sprite.Draw(position, Color.White);
        }

        int IEnemyState.Height {
            get { return sprite.Height; }
        }

        int IEnemyState.Width {
            get { return sprite.Width; }
        }

        public void Update() {
            // Each Update checks the frame-0 and frame-8 tests before incrementing, so the first
            // call sets -1 and the ninth call sets +1. The state lasts 300 updates before the
            // NullGoomba swap.
            if (currentFrame == 0) {
                goomba.verticalVelocity = -1;
            }
            if (currentFrame == 8) {
                goomba.verticalVelocity = 1;
            }
            if (currentFrame < lastFrame) {
                currentFrame++;
                sprite.Update();
            } else {
               goomba.state = new NullGoomba(goomba);
            }
        }

        public void TurnRight() {
        }

        public void TurnLeft() {
        }

        public void TakeDamage() {
        }
        
        public void Null(){
            goomba.state = new NullGoomba(goomba);
        }

        public void Reset() {
            goomba.state = new LeftMovingGoomba(goomba);
        }
    }
}
