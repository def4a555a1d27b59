/*
 * Shows a score number that floats up from where it was created, tracking the camera, and hides it
 * after 60 updates.
 */
using Microsoft.Xna.Framework;

namespace MarioSprint0
{
    class ScoreGraphic : IGraphic
    {
        private WordSprite myWord;
        private Vector2 pos;
        private bool doDraw;
        int originX;
        int originY;
        int deltaY;

        private int lifeTime = 60;

        public ScoreGraphic(int score, Vector2 position)
        {
            myWord = new WordSprite(score.ToString());
            pos = position;
            doDraw = true;

            originX = (int)pos.X;
            originY = (int)pos.Y;
        }

        public void Draw()
        {
            if (doDraw)
            {
                myWord.Draw(pos);
            }
        }

        public void Update()
        {
            lifeTime--;

            // The origin is in world coordinates and the camera offset turns it into screen
            // coordinates; deltaY starts at 0, so on the nth update the text sits n-1 pixels above
            // its origin.
            pos.Y = originY - Camera.YPosition - deltaY;
            deltaY++;

            pos.X = originX - Camera.XPosition;

            if(lifeTime == 0)
            {
                doDraw = false;
            }
        }
    }
}
