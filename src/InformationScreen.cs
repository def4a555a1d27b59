/*
 * Static state for the screen shown between lives and levels. It shows a lives count with an idle
 * Mario, or a game over, win or time-up message. Reset, Win, Timeout and NextLevel set flags and
 * raise Constant.isInformationScreen, and Update counts frames. After 120 frames, Update either
 * clears that flag and restarts the music, or, after a timeout, asks the level to reset. Draw
 * checks isDead, then win, then timeOut, and shows the first one that is set. Every field is
 * static, so this state carries across levels until one of these methods overwrites it.
 */
using Microsoft.Xna.Framework;

namespace MarioSprint0
{
    // Static information screen that shows information to players
    static class InformationScreen
    {
        // Instance variables
        private static int currentFrame = 0;
        /// <summary>
        /// Set only when the lives count reaches zero, and cleared only by NextLevel.
        /// </summary>
        private static bool isDead = false;
        private static bool timeOut = false;
        private static bool win = false;
        /// <summary>
        /// Built from the starting lives count. Reset rebuilds it after each lost life.
        /// </summary>
        private static WordSprite liveCount = new WordSprite(Constant.MarioLives.ToString());
        private static WordSprite worldLabel = new WordSprite("World 1-1");
        private static WordSprite x = new WordSprite("x");
        private static WordSprite gameOver = new WordSprite("Game Over");
        private static WordSprite youWin = new WordSprite("You Win");
        private static WordSprite timeUp = new WordSprite("Time Up");
        private static IAnimatedSprite sprite = MarioFactory.MakeSmallRightIdleMario();
        
        // Resets the information screen after a life is lost
        public static void Reset()
        {
            Constant.isInformationScreen = true;
            currentFrame = 0; 
            // Each Reset call counts one lost life. For example, 3 lives become 2 and the screen
            // shows "2". Reaching 0 shows Game Over instead, and the old count sprite is kept.
            Constant.MarioLives-=1;
            if (Constant.MarioLives == 0)
            {
                isDead = true;
                SoundFactory.PlayGameOverSound();
            }
            else
            {
                liveCount = new WordSprite(Constant.MarioLives.ToString());
            }
            timeOut = false;
            win = false;
        }
        // Updates variables based on end conditions that were met
        public static void Update(Level level)
        {
            if (timeOut)
            {
                // After a timeout, "Time Up" shows for 120 frames before level.Reset. currentFrame
                // is not advanced past 120 here, so level.Reset runs on each Update until timeOut
                // or currentFrame is changed.
                if (currentFrame == 120)
                {
                    level.Reset();
                }
                else
                {
                    currentFrame++;
                }
            }
            else if (!isDead && !win && !timeOut)
            {
                // The normal lives screen closes after 120 frames. When isDead or win is set,
                // Update changes nothing, so that message stays on screen.
                if (currentFrame == 120)
                {
                    Constant.isInformationScreen = false;
                    SoundFactory.PlayMusic();
                }
                else
                {
                    currentFrame++;
                }
            }
        }
        // Draws the information screen including the animated marios
        public static void Draw()
        {
            if (isDead)
            {
                // The -80 offset moves the text left of the screen centre. The win and time-up
                // messages use the same spot.
                gameOver.Draw(new Vector2(Camera.Width / 2 - 80, Camera.Height / 2));
            }
            else if (win)
            {
                youWin.Draw(new Vector2(Camera.Width / 2 - 80, Camera.Height / 2));
            }
            else if (timeOut)
            {
                timeUp.Draw(new Vector2(Camera.Width / 2 - 80, Camera.Height / 2));
            }
            else
            {
                x.Draw(new Vector2(Camera.Width / 2, Camera.Height / 2));
                liveCount.Draw(new Vector2(Camera.Width / 2 + 60, Camera.Height / 2));
                worldLabel.Draw(new Vector2(Camera.Width / 2 - 80, Camera.Height / 2 - 90));
                // Camera position is added for the Mario sprite but not for the word sprites
                // above.
                sprite.Draw(new Vector2(Camera.XPosition + (Camera.Width / 2 - 80), Camera.YPosition + (Camera.Height / 2) - 10), Color.White);
            }
        }
        // Changes information screen to state of win
        public static void Win()
        {
            // The guard makes repeated Win calls do nothing, and currentFrame is not reset here.
            if (!win)
            {
                win = true;
                Constant.isInformationScreen = true;
            }
        }
        // Changes information screen to state of timeout
        public static void Timeout()
        {
            // Restarts the frame count so the full 120-frame time-up wait runs again, and stops
            // the music that Update later restarts.
            currentFrame = 0;
            timeOut = true;
            Constant.isInformationScreen = true;
            SoundFactory.ResetHurryUp();
            SoundFactory.StopMusic();
        }
        // Loads a new information screen state based on the level that is currently loading
        public static void NextLevel(string nextLevelText)
        {
            // Clears every end flag, including game over, and replaces the world label with the
            // new level's text.
            Constant.isInformationScreen = true;
            currentFrame = 0;
            timeOut = false;
            win = false;
            isDead = false;
            worldLabel = new WordSprite(nextLevelText);
        }
    }
}
