/*
 * Holds a global update mode as an integer shared by Level and the player code. Codes 0 to 4 are
 * set by the named methods, and the pause screen toggles between code 3 and whatever mode was
 * active before it.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace MarioSprint0
{
    public static class LevelPauseState
    {
        private static int prevState = 0;
        /// <summary>
        /// 0 all update, 1 mario with physics, 2 mario without physics, 3 pause screen, 4 victory.
        /// </summary>
        public static int currentPauseState = 0;

        public static void SetAllUpdateState()
        {
            currentPauseState = 0;
        }

        public static void SetMarioWithPhysicsUpdateState()
        {
            currentPauseState = 1;
        }

        public static void SetMarioNoPhysicsUpdateState()
        {
            currentPauseState = 2;
        }

        /// <summary>
        /// Toggles: the first call saves the current mode and enters 3, the next call restores the
        /// saved mode.
        /// </summary>
        public static void SetPauseScreen()
        {
            if (currentPauseState != 3)
            {
                prevState = currentPauseState;
                currentPauseState = 3;
            }
            else
            {
                currentPauseState = prevState;
            }
        }

        public static void SetVictoryState()
        {
            currentPauseState = 4;
        }
    }
}
