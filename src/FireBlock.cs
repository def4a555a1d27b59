/*
 * A solid block that periodically launches four blue fireballs around an aim point above it.
 * Update counts down a delay, and when it runs out it calls SpawnFire. SpawnFire plays the
 * fireball sound, builds the fireballs and hands each to ObjectController.Add. The aim point is
 * computed from the block's position in the constructor and again at the end of each volley.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

namespace MarioSprint0
{
    public class FireBlock : IBlock
    {
        const int blockSpriteHeight = 16;
        const int blockSpriteWidth = 16;
        private Vector2 basePosition;
        private Vector2 fireTarget;
        private SpriteBatch spriteBatch;
        private Texture2D blockSheet;
        private int spriteWidth;
        private int spriteHeight;
        /// <summary>
        /// Calls left before the next volley. It starts at 200, so the first volley comes on the
        /// 201st Update and later ones every 201 calls.
        /// </summary>
        private int fireballDelayTimer = 200;
        /// <summary>
        /// These hold only the most recent volley's fireballs; each volley overwrites them.
        /// </summary>
        private IDynamicObject leftFireTop;
        private IDynamicObject leftFireBottom;
        private IDynamicObject rightFireTop;
        private IDynamicObject rightFireBottom;

        public bool Solid
        {
            get { return true; }
        }

        public bool IsBumping
        {
            get
            {
                return false;
            }
        }

        public Vector2 Position
        {
            get
            {
                return basePosition;
            }

            set
            {
                basePosition = value;
            }
        }

        public int Width
        {
            get { return spriteWidth; }
        }

        public int Height
        {
            get { return spriteHeight; }
        }

        public FireBlock(SpriteBatch givenBatch, Vector2 target, Texture2D givenSheet)
        {
            basePosition = target;
            spriteBatch = givenBatch;
            blockSheet = givenSheet;
            spriteWidth = (int)(blockSpriteWidth * Constant.Scale);
            spriteHeight = (int)(blockSpriteHeight * Constant.Scale);
            // The aim point is 8 right of and 17 above the block's top-left corner.
            fireTarget = this.basePosition;
            fireTarget.Y -= 17;
            fireTarget.X += 8;
        }

        public void BumpBlock(bool isSmallMario)
        {

        }

        public void ResetBlock()
        {

        }

        public void SpawnFire()
        {
            SoundFactory.PlayFireballSound();

            // Traced from a block at (x, y): bottom-left starts at (x+8, y-17), bottom-right at
            // (x+17, y-17), top-left at (x+17, y-34) and top-right at (x+8, y-34). The bottom pair
            // gets false as the second argument and the top pair gets true.
            leftFireBottom = new BlueLeftFireball(fireTarget, false);
            ObjectController.Add(leftFireBottom);
            fireTarget.X += 9;

            rightFireBottom = new BlueRightFireball(fireTarget, false);
            ObjectController.Add(rightFireBottom);
            fireTarget.Y -= 17;

            leftFireTop = new BlueLeftFireball(fireTarget, true);
            ObjectController.Add(leftFireTop);
            fireTarget.X -= 9;

            rightFireTop = new BlueRightFireball(fireTarget, true);
            ObjectController.Add(rightFireTop);

            // Resets the aim point for the next volley, as in the constructor.
            fireTarget = this.basePosition;
            fireTarget.Y -= 17;
            fireTarget.X += 8;
        }
        public void Update()
        {
            // Moving the block through Position changes the aim only from the volley after the
            // next one onward, because each volley fires from the aim point stored at the end of
            // the previous volley.
            if(fireballDelayTimer > 0)
            {
                fireballDelayTimer--;
            }
            else
            {
                SpawnFire();
                fireballDelayTimer = 200;
            }
        }

        public void Draw()
        {
            Rectangle destinationRectangle = new Rectangle((int)basePosition.X - Camera.XPosition, (int)basePosition.Y - Camera.YPosition, spriteWidth, spriteHeight);
            spriteBatch.Begin();
            spriteBatch.Draw(blockSheet, destinationRectangle, new Rectangle(35, 90, 16, 16), Color.White);
            spriteBatch.End();
        }
    }
}
