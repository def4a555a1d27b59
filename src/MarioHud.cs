using Microsoft.Xna.Framework;
using System;

namespace MarioSprint0
{
    public static class MarioHud
    {
        private static WordSprite scoreLabel = new WordSprite("Mario");
        private static WordSprite coinLabel = new WordSprite("Coins");
        private static WordSprite worldLabel = new WordSprite("World");
        private static WordSprite timeLabel = new WordSprite("Time");
        /// <summary>
        /// These public counts are replaced on every Draw, so any value assigned from outside only
        /// lasts until the next draw.
        /// </summary>
        public static WordSprite scoreCount = new WordSprite("000000");
        public static WordSprite coinCount = new WordSprite("00");
        public static WordSprite worldCount = new WordSprite("1 - 1");
        public static WordSprite timeCount = new WordSprite("400");
        /// <summary>
        /// The top margin applies to all columns, but the left margin only applies to the first
        /// column.
        /// </summary>
        private const int yBuffer = 20;
        private const int xBuffer = 50;

        //Updates and draws the information given
        public static void Draw()
        {
            UpdateTimeLabel();
            UpdateWorldLabel();
            UpdateScoreLabel();
            UpdateCoinsLabel();

            //Set the position of each information position depending on X,Y coordinate
            scoreLabel.Draw(new Vector2(xBuffer, yBuffer));
            // Using the label's height as the offset keeps the count directly under its label,
            // whatever the text size.
            scoreCount.Draw(new Vector2(xBuffer, yBuffer + scoreLabel.GetHeight()));
            // With a camera width of 800, the other columns start at 200, 400 and 600.
            coinLabel.Draw(new Vector2(Camera.Width / 4, yBuffer));
            coinCount.Draw(new Vector2(Camera.Width / 4, yBuffer + coinLabel.GetHeight()));
            worldLabel.Draw(new Vector2(Camera.Width / 2, yBuffer));
            worldCount.Draw(new Vector2(Camera.Width / 2, yBuffer + worldLabel.GetHeight()));
            // Multiplying before dividing truncates only once; with a width of 802 this gives 601,
            // rather than 600 from 3 * (802 / 4).
            timeLabel.Draw(new Vector2(3*Camera.Width / 4, yBuffer));
            if (!Constant.isInformationScreen)
            {
                timeCount.Draw(new Vector2(3 * Camera.Width / 4, yBuffer + timeLabel.GetHeight()));
            }
        }

        private static void UpdateWorldLabel()
        {
            // For example, World 1 and Level 2 show as "1 - 2".
            worldCount = new WordSprite(HudData.World + " - " + HudData.Level);
        }

        //Checks the coin count and updates the label by converting from int to string
        private static void UpdateCoinsLabel()
        {
            // Pads the count to two digits, so 7 shows as "07" and 12 as "12"; counts of 100 or
            // more show every digit.
            if (HudData.Coins >= 10)
            {
                coinCount = new WordSprite(HudData.Coins.ToString());
            }
            else
            {
                coinCount = new WordSprite("0" + HudData.Coins.ToString());
            }
        }

        //Updates the score label by converting from int to string
        private static void UpdateScoreLabel()
        {
            // Left-pads the score with zeros to six digits, so 1250 gives 2 zeros and shows
            // "001250". For a score longer than six digits, bufferLength is negative, the loop
            // does not run, and the full number is shown.
            int bufferLength = 6 - HudData.Score.ToString().Length;
            String tempBuffer = "";
            for (int i = 0; i < bufferLength; i++)
            {
                tempBuffer = tempBuffer + "0";
            }
            tempBuffer = tempBuffer + HudData.Score.ToString();
            scoreCount = new WordSprite(tempBuffer);
        }

        //Updates the time label by converting from int to string
        private static void UpdateTimeLabel()
        {
            // The time is not padded, so 95 shows as "95".
            timeCount = new WordSprite(HudData.Time.ToString());
        }
    }
}
