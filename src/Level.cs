/*
 * Runs one level: each Update advances objects and graphics, counts down the HUD timer, and hands
 * control to the information screen when its flag is set. The timer is shared static HUD data;
 * Reset and Next rebuild the objects and set it back to 400, and TriggerWinSequence drains it into
 * score before moving on. Pause state 3 or 4 from LevelPauseState freezes the countdown.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

namespace MarioSprint0
{
    public class Level
    {
        public ILevelState currentLevel;
        public IMario Player { get; set; }
        public Flag Flag { get; set; }

        public Level()
        {
            currentLevel = new Level1_1(this);
        }

        public void Load()
        {
            currentLevel.Load();
        }

        /// <summary>
        /// Tick counter for the timer; it is reset to 1 each time the HUD time drops.
        /// </summary>
        int UpdateCount = 0;
        /// <summary>
        /// Counts win-sequence calls after the timer reaches zero; Next sets it back to 0.
        /// </summary>
        int winCounter = 0;
        public void Update()
        {
            if (Constant.isInformationScreen == false)
            {
                ObjectController.Update();
                GraphicManager.Update();
                // Starting at 0 the first tick drops the time, then the counter goes 1, 2, ... 30,
                // so after that the time drops once every 29 ticks.
                if (UpdateCount % 30 == 0)
                {
                    UpdateCount = 1;
                    // The timer stops counting down once the player has been swapped for a
                    // VictoryMario.
                    if (!(Player is VictoryMario))
                    {
                        HudData.Time--;
                        // Exact match, so the sound plays once as the timer passes 100.
                        if (HudData.Time == 100)
                        {
                            SoundFactory.PlayHurryUp();
                        }
                    }
                }
                // States 3 and 4 hold the counter still, so pausing or the victory state freezes
                // the countdown.
                if (LevelPauseState.currentPauseState != 3
                    && LevelPauseState.currentPauseState != 4)
                {
                    UpdateCount++;
                }

                // Clamps the timer at zero; Timeout is called on each such tick while the
                // information screen flag stays false, unless the player has won.
                if (HudData.Time <= 0)
                {
                    HudData.Time = 0;
                    if (!(Player is VictoryMario)
                        && LevelPauseState.currentPauseState != 4)
                    {
                        InformationScreen.Timeout();                        
                    }
                }
            }
            else
            {
                InformationScreen.Update(this);
            }
        }

        public void Draw(SpriteBatch spriteBatch, Texture2D background1, Texture2D background2, Texture2D castle)
        {
            currentLevel.Draw(spriteBatch, background1, background2, castle);
        }

        /// <summary>
        /// Order matters: objects and camera are cleared and pause lifted before Load rebuilds the
        /// current level.
        /// </summary>
        public void Reset()
        {
            SoundFactory.StopMusic();
            ObjectController.Reset();
            Camera.Reset();
            LevelPauseState.SetAllUpdateState();
            HudData.Time = 400;
            InformationScreen.Reset();
            Load();
        }

        /// <summary>
        /// The level advances first so that Load builds the new one; the checkpoint flag is cleared
        /// so the next level starts from its beginning.
        /// </summary>
        public void Next()
        {
            currentLevel.NextLevel();
            winCounter = 0;
            Constant.checkPoint = false;
            ObjectController.Reset();
            Load();
            LevelPauseState.SetAllUpdateState();
            HudData.Time = 400;
        }

        /// <summary>
        /// Called once per collision with the win block. Each call moves one time unit into 10
        /// points, so 150 seconds left give 1500 points over 150 calls; after that 100 more calls
        /// pass before the 101st calls Next.
        /// </summary>
        public void TriggerWinSequence()
        {
            if (HudData.Time > 0)
            {
                HudData.Time--;
                HudData.Score += 10;
            }
            else
            {
                if (winCounter < 100)
                    winCounter++;
                else
                    Next();
            }
        }
    }
}
