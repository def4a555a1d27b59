/*
 * Goomba state after a stomp. Entering it plays the stomp sound. Each Update holds the goomba's
 * horizontal velocity at zero and steps the squashed sprite; after 30 updates the state is swapped
 * for a NullGoomba. Turning and damage do nothing, while Null and Reset replace the state
 * directly.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;

namespace MarioSprint0 {
    class DeadGoomba : IEnemyState {
        int currentFrame = 0;
        int lastFrame = 30;
        IAnimatedSprite sprite;
        Goomba goomba;

        public DeadGoomba(Goomba goomba) {
            this.goomba = goomba;
            this.sprite = EnemyFactory.MakeDeadGoomba();
            SoundFactory.PlayStompSound();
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
            // Zeroed on every update rather than once, so any horizontal velocity set elsewhere
            // meanwhile is cancelled on the next call.
            goomba.horizontalVelocity = 0;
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

        public void Null() {
            goomba.state = new NullGoomba(goomba);
        }

        public void Reset() {
            goomba.state = new LeftMovingGoomba(goomba);
        }
    }
}
