/*
 * Static holder for fixed sizes and speeds and for mutable game-wide state. Anything in the
 * program can read and write the fireball count, view offsets, dungeon and pipe spawn locations,
 * the information-screen flag, lives and the checkpoint flag. Nothing here resets them, so values
 * stay until some caller overwrites them.
 */
using Microsoft.Xna.Framework;

namespace MarioSprint0 {
    public static class Constant {
        /// <summary>
        /// Scale is Resolution / gridSize / pixelToGrid = 720 / 15 / 16 = 3. Blocks multiply their
        /// sheet sizes by this factor, so a 16-pixel cell becomes 48.
        /// </summary>
        private static float gridSize = 15;
        public const float pixelToGrid = 16; // measurement of how many pixels are in a grid. Doesn't change so we made a constant
        private static int fCount = 0;
        public static int FireballCount {
            get { return fCount; }
            set {
                // Any write of zero or less is stored as 0, so decrementing past zero stays at 0.
                if (value > 0)
                {
                    fCount = value;
                } else
                {
                    fCount = 0;
                }
            }
        }

        public static int Resolution { get { return 720; } }
        public static float Scale { get { return Resolution / gridSize / pixelToGrid; } }
        public const int TerminalVelocity = 18;
        public const float MarioOffWallXSpeed = 25;
        public const float MarioOffWallYSpeed = -18;
        public static int MarioWidth { get { return 16; } }
        public static int SmallMarioHeight { get { return 16; } }
        public static int CrouchingMarioHeight { get { return 22; } }
        public static int MediumMarioHeight { get { return 24; } }
        public static int BigMarioHeight { get { return 32; } }
        public const int PixelWidth = 16;
        public const int PixelHeight = 16;
        public const int zeroCoord = 0;
        public const int onePowerUp = 1;
        public const float MarioRightAcceleration = 1.5f;
        public const float MarioLeftAcceleration = -1.5f;
        public const float MarioJumpAcceleration = -2.4f;
        /// <summary>
        /// MarioRunSpeed and MarioJump are defined as the acceleration constants, so changing those
        /// accelerations changes these values too.
        /// </summary>
        public const float MarioRunSpeed = MarioRightAcceleration;
        public const float MarioJump = MarioJumpAcceleration;
        public const int ShellInitialVelocity = 8;
        public const int ShellVelocity = 10;
        /// <summary>
        /// Returns ShellVelocity, 10, so changing the shell speed also changes this offset.
        /// </summary>
        public static int MarioFrameOffset { get { return ShellVelocity; } }

        public static int ZoneWidthHeight { get { return 1; } }
        public const int KoopaWalkSpeed = 1;
        public const int GoombaWalkSpeed = 1;
        public const int HunterWalkSpeed = 1;

        public const int MushroomSpeed = 4;
        public const int FlagpoleSpeed = 6;
        public const int VictorySpeed = 3;
        public const int PipeSpeed = 1;
        public const int InformationScreenDuration = 120;
        public const int DelayBeforeWinScreen = 100;

        private static Vector2 dungeonLocation;
        private static Vector2 pipeSpawnLocation;
        private static bool informationScreen = true;
        /// <summary>
        /// Lives start at 3, and the MarioLives setter stores any value as given, unlike
        /// FireballCount's clamp.
        /// </summary>
        private static int liveCount = 3;
        private static bool pastCheckPoint = false;

        //BackgroundOffset and HeightOffset are editable by Mario, so that Mario can know where the
        //top-left corner of the view is (in the game).
        private static float backgroundOffset;
        public static float BackgroundOffset { get { return backgroundOffset; } set { backgroundOffset = value; } }
        private static float heightOffset;
        public static float HeightOffset { get { return heightOffset; } set { heightOffset = value; } }

        public static Vector2 DungeonLocation { get { return dungeonLocation; } set { dungeonLocation = value; } }
        public static Vector2 PipeSpawnLocation { get { return pipeSpawnLocation; } set { pipeSpawnLocation = value; } }

        public static bool isInformationScreen {
            get { return informationScreen; }
            set { informationScreen = value; }
        }

        public static int MarioLives {
            get { return liveCount; }
            set { liveCount = value; }
        }

        public static bool checkPoint {
            get { return pastCheckPoint; }
            set { pastCheckPoint = value; }
        }
    }
}
