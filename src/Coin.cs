/*
 * Plays a coin that pops up from its starting point, drops partway back, then hides itself and
 * spawns a 100-point score graphic. Each Update shifts a vertical offset and sets Y to the initial
 * Y plus that offset, and Draw renders nothing once the coin is hidden.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Audio;

namespace MarioSprint0
{
    public class Coin
    {
        private Vector2 currentPosition;
        private Vector2 initialPosition;

        private IAnimatedSprite sprite;
        private bool isNull = false;
        private int offset = 0;
        /// <summary>
        /// Target offset for the rise, in pixels above the start; the 20-pixel steps overshoot it
        /// and stop at -160.
        /// </summary>
        private int peak = -155;

        private bool isGoingUp = true;

        public Coin(Vector2 initialPosition)
        {
            this.initialPosition = initialPosition;
            currentPosition = initialPosition;
            sprite = ItemFactory.MakeCoin();

        }

        public void Update()
        {
            if (!isNull)
            {
                sprite.Update();
                if (isGoingUp)
                {
                    // The offset is 0 only on the first update, so the sound plays once per coin.
                    if (offset == 0)
                    {
                        SoundFactory.PlayCoinSound();
                    }
                    if (offset > peak)
                    {
                        offset -= 20;
                    }
                    else
                    {
                        isGoingUp = false;
                    }
                }
                else
                {
                    // Falling in 8-pixel steps from -160 takes nine updates to reach -88, which
                    // ends the fall on the next update.
                    if (offset < -90)
                    {
                        offset += 8;
                    }
                    else
                    {
                        isNull = true;
                        GraphicManager.AddGraphic(new ScoreGraphic(100, currentPosition));
                    }
                }
                currentPosition.Y = initialPosition.Y + offset;
            }
        }

        public void Draw()
        {
            if (!isNull)
            {
                sprite.Draw(currentPosition, Color.White);
            }
        }
    }
}
