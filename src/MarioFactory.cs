/*
 * Builds each Mario sprite the game draws by cutting a source rectangle out of one sprite sheet
 * texture. Most methods wrap it in an AnimatedSprite with a frame count, and the size-change
 * methods use SmallToBigMarioSprite or BigToSmallMarioSprite with a start and an end rectangle.
 * Initialize must run first, since it loads the sheet and keeps the SpriteBatch, and every Make
 * method hands those two static fields to the sprite it builds. Each call returns a newly
 * constructed sprite and also stores it in the shared marioSprite field.
 */
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Media;

namespace MarioSprint0
{
    /// <summary>
    /// Static, so there is one sheet and one batch for the whole program, and all callers share the
    /// fields below.
    /// </summary>
    public static class MarioFactory
    {
        /// <summary>
        /// Batch passed to every sprite built here; it is null until Initialize runs with a
        /// non-null game.
        /// </summary>
        private static SpriteBatch spriteBatch;
        /// <summary>
        /// Texture loaded from the content asset "MarioSpriteSheet"; every rectangle below is a
        /// pixel region of this one texture.
        /// </summary>
        private static Texture2D marioSpriteSheet;
        /// <summary>
        /// Overwritten by every Make method, so it only ever refers to the sprite returned by the
        /// most recent call.
        /// </summary>
        private static IAnimatedSprite marioSprite;

        /// <summary>
        /// Frame count for the next AnimatedSprite, set at the top of each single-rectangle Make
        /// method; the transition methods leave it at whatever the last call set.
        /// </summary>
        private static int frameCount;

        /// <summary>
        /// Must be called before any Make method. When game is null, nothing is loaded and the
        /// batch argument is ignored too, so both fields keep their earlier values (null on first
        /// use).
        /// </summary>
        public static void Initialize(Game game, SpriteBatch incrementSpriteBatch)
        {
            if (game != null)
            {
                // Content.Load throws if the asset cannot be found, and then the batch assignment
                // below is skipped as well.
                marioSpriteSheet = game.Content.Load<Texture2D>("MarioSpriteSheet");
                spriteBatch = incrementSpriteBatch;
            }
        }
        /// <summary>
        /// Big left-facing rows lie 32 pixels below their right-facing partners (crouch 250 and
        /// 282, idle 176 and 208, running 304 and 336, turning 496 and 528), so moving one row of a
        /// pair on the sheet means changing both Y values.
        /// </summary>
        public static IAnimatedSprite MakeBigLeftCrouchingMario()
        {
            frameCount = 1;
            // Rectangle is (x, y, width, height) in sheet pixels; every pose shares
            // Constant.MarioWidth, and only the height constant changes, here CrouchingMarioHeight
            // instead of BigMarioHeight.
            Rectangle marioSize = new Rectangle(0, 282, Constant.MarioWidth, Constant.CrouchingMarioHeight);
            // If Initialize has not run, the batch and sheet passed here are still null.
            marioSprite = new AnimatedSprite(spriteBatch, marioSpriteSheet, frameCount, marioSize);
            return marioSprite;
        }

        /// <summary>
        /// Falling and jumping use the same rectangle at Y 400, so the two states look the same;
        /// editing the Y here does not change MakeBigLeftJumpingMario.
        /// </summary>
        public static IAnimatedSprite MakeBigLeftFallingMario()
        {
            frameCount = 1;
            Rectangle marioSize = new Rectangle(0, 400, Constant.MarioWidth, Constant.BigMarioHeight);
            marioSprite = new AnimatedSprite(spriteBatch, marioSpriteSheet, frameCount, marioSize);
            return marioSprite;
        }

        /// <summary>
        /// Two frames starting at Y 464; AnimatedSprite decides where the second frame is taken
        /// from relative to this rectangle.
        /// </summary>
        public static IAnimatedSprite MakeBigLeftFlagpoleMario()
        {
            frameCount = 2;
            Rectangle marioSize = new Rectangle(0, 464, Constant.MarioWidth, Constant.BigMarioHeight);
            marioSprite = new AnimatedSprite(spriteBatch, marioSpriteSheet, frameCount, marioSize);
            return marioSprite;
        }

        public static IAnimatedSprite MakeBigLeftIdleMario()
        {
            frameCount = 1;
            Rectangle marioSize = new Rectangle(0, 208, Constant.MarioWidth, Constant.BigMarioHeight);
            marioSprite = new AnimatedSprite(spriteBatch, marioSpriteSheet, frameCount, marioSize);
            return marioSprite;
        }

        /// <summary>
        /// Same rectangle as MakeBigLeftFallingMario.
        /// </summary>
        public static IAnimatedSprite MakeBigLeftJumpingMario()
        {
            frameCount = 1;
            Rectangle marioSize = new Rectangle(0, 400, Constant.MarioWidth, Constant.BigMarioHeight);
            marioSprite = new AnimatedSprite(spriteBatch, marioSpriteSheet, frameCount, marioSize);
            return marioSprite;
        }

        /// <summary>
        /// Three frames, the largest count used here; only the running methods use 3, and only the
        /// non-static flagpole methods use 2.
        /// </summary>
        public static IAnimatedSprite MakeBigLeftRunningMario()
        {
            frameCount = 3;
            Rectangle marioSize = new Rectangle(0, 336, Constant.MarioWidth, Constant.BigMarioHeight);
            marioSprite = new AnimatedSprite(spriteBatch, marioSpriteSheet, frameCount, marioSize);
            return marioSprite;
        }

        public static IAnimatedSprite MakeBigLeftTurningMario()
        {
            frameCount = 1;
            Rectangle marioSize = new Rectangle(0, 528, Constant.MarioWidth, Constant.BigMarioHeight);
            marioSprite = new AnimatedSprite(spriteBatch, marioSpriteSheet, frameCount, marioSize);
            return marioSprite;
        }


        public static IAnimatedSprite MakeBigRightCrouchingMario()
        {
            frameCount = 1;
            Rectangle marioSize = new Rectangle(0, 250, Constant.MarioWidth, Constant.CrouchingMarioHeight);
            marioSprite = new AnimatedSprite(spriteBatch, marioSpriteSheet, frameCount, marioSize);
            return marioSprite;
        }

        /// <summary>
        /// Shares Y 368 with MakeBigRightJumpingMario.
        /// </summary>
        public static IAnimatedSprite MakeBigRightFallingMario()
        {
            frameCount = 1;
            Rectangle marioSize = new Rectangle(0, 368, Constant.MarioWidth, Constant.BigMarioHeight);
            marioSprite = new AnimatedSprite(spriteBatch, marioSpriteSheet, frameCount, marioSize);
            return marioSprite;
        }

        public static IAnimatedSprite MakeBigRightFlagpoleMario()
        {
            frameCount = 2;
            Rectangle marioSize = new Rectangle(0, 432, Constant.MarioWidth, Constant.BigMarioHeight);
            marioSprite = new AnimatedSprite(spriteBatch, marioSpriteSheet, frameCount, marioSize);
            return marioSprite;
        }

        /// <summary>
        /// Same rectangle as MakeBigRightFlagpoleMario at Y 432 but built with one frame instead of
        /// two.
        /// </summary>
        public static IAnimatedSprite MakeBigRightStaticFlagpoleMario()
        {
            frameCount = 1;
            Rectangle marioSize = new Rectangle(0, 432, Constant.MarioWidth, Constant.BigMarioHeight);
            marioSprite = new AnimatedSprite(spriteBatch, marioSpriteSheet, frameCount, marioSize);
            return marioSprite;
        }

        public static IAnimatedSprite MakeBigRightIdleMario()
        {
            frameCount = 1;
            Rectangle marioSize = new Rectangle(0, 176, Constant.MarioWidth, Constant.BigMarioHeight);
            marioSprite = new AnimatedSprite(spriteBatch, marioSpriteSheet, frameCount, marioSize);
            return marioSprite;
        }

        public static IAnimatedSprite MakeBigRightJumpingMario()
        {
            frameCount = 1;
            Rectangle marioSize = new Rectangle(0, 368, Constant.MarioWidth, Constant.BigMarioHeight);
            marioSprite = new AnimatedSprite(spriteBatch, marioSpriteSheet, frameCount, marioSize);
            return marioSprite;
        }

        public static IAnimatedSprite MakeBigRightRunningMario()
        {
            frameCount = 3;
            Rectangle marioSize = new Rectangle(0, 304, Constant.MarioWidth, Constant.BigMarioHeight);
            marioSprite = new AnimatedSprite(spriteBatch, marioSpriteSheet, frameCount, marioSize);
            return marioSprite;
        }

        public static IAnimatedSprite MakeBigRightTurningMario()
        {
            frameCount = 1;
            Rectangle marioSize = new Rectangle(0, 496, Constant.MarioWidth, Constant.BigMarioHeight);
            marioSprite = new AnimatedSprite(spriteBatch, marioSpriteSheet, frameCount, marioSize);
            return marioSprite;
        }


        //DEAD MARIO
        public static IAnimatedSprite MakeDeadMario()
        {
            // Uses the small height at Y 32, the row between small left idle (16) and small right
            // running (48), whatever size Mario had before.
            frameCount = 1;
            Rectangle marioSize = new Rectangle(0, 32, Constant.MarioWidth, Constant.SmallMarioHeight);
            marioSprite = new AnimatedSprite(spriteBatch, marioSpriteSheet, frameCount, marioSize);
            return marioSprite;
        }


        //FIRE MARIO
        public static IAnimatedSprite MakeFireLeftCrouchingMario()
        {
            // Fire rows repeat the big layout 432 pixels lower: fire crouch left 714 against 282,
            // fire right idle 608 against 176, fire right turning 928 against 496.
            frameCount = 1;
            Rectangle marioSize = new Rectangle(0, 714, Constant.MarioWidth, Constant.CrouchingMarioHeight);
            marioSprite = new AnimatedSprite(spriteBatch, marioSpriteSheet, frameCount, marioSize);
            return marioSprite;
        }

        public static IAnimatedSprite MakeFireLeftFallingMario()
        {
            frameCount = 1;
            // Shares Y 832 with MakeFireLeftJumpingMario.
            Rectangle marioSize = new Rectangle(0, 832, Constant.MarioWidth, Constant.BigMarioHeight);
            marioSprite = new AnimatedSprite(spriteBatch, marioSpriteSheet, frameCount, marioSize);
            return marioSprite;
        }

        public static IAnimatedSprite MakeFireLeftFlagpoleMario()
        {
            frameCount = 2;
            // Two-frame row, like the big flagpole row 432 pixels above it.
            Rectangle marioSize = new Rectangle(0, 896, Constant.MarioWidth, Constant.BigMarioHeight);
            marioSprite = new AnimatedSprite(spriteBatch, marioSpriteSheet, frameCount, marioSize);
            return marioSprite;
        }

        public static IAnimatedSprite MakeFireLeftIdleMario()
        {
            frameCount = 1;
            Rectangle marioSize = new Rectangle(0, 640, Constant.MarioWidth, Constant.BigMarioHeight);
            marioSprite = new AnimatedSprite(spriteBatch, marioSpriteSheet, frameCount, marioSize);
            return marioSprite;
        }

        public static IAnimatedSprite MakeFireLeftJumpingMario()
        {
            frameCount = 1;
            Rectangle marioSize = new Rectangle(0, 832, Constant.MarioWidth, Constant.BigMarioHeight);
            marioSprite = new AnimatedSprite(spriteBatch, marioSpriteSheet, frameCount, marioSize);
            return marioSprite;
        }

        public static IAnimatedSprite MakeFireLeftRunningMario()
        {
            frameCount = 3;
            // Three-frame run starting at Y 768.
            Rectangle marioSize = new Rectangle(0, 768, Constant.MarioWidth, Constant.BigMarioHeight);
            marioSprite = new AnimatedSprite(spriteBatch, marioSpriteSheet, frameCount, marioSize);
            return marioSprite;
        }

        public static IAnimatedSprite MakeFireLeftThrowingMario()
        {
            frameCount = 1;
            // Throwing does not follow the 432 offset: both throws sit on the row at Y 992, and
            // the left one is cut from X 17 while the right one starts at X 0.
            Rectangle marioSize = new Rectangle(17, 992, Constant.MarioWidth, Constant.BigMarioHeight);
            marioSprite = new AnimatedSprite(spriteBatch, marioSpriteSheet, frameCount, marioSize);
            return marioSprite;
        }

        public static IAnimatedSprite MakeFireLeftTurningMario()
        {
            frameCount = 1;
            Rectangle marioSize = new Rectangle(0, 960, Constant.MarioWidth, Constant.BigMarioHeight);
            marioSprite = new AnimatedSprite(spriteBatch, marioSpriteSheet, frameCount, marioSize);
            return marioSprite;
        }


        public static IAnimatedSprite MakeFireRightCrouchingMario()
        {
            frameCount = 1;
            // Crouch uses CrouchingMarioHeight at Y 682, 32 above the left crouch at 714.
            Rectangle marioSize = new Rectangle(0, 682, Constant.MarioWidth, Constant.CrouchingMarioHeight);
            marioSprite = new AnimatedSprite(spriteBatch, marioSpriteSheet, frameCount, marioSize);
            return marioSprite;
        }

        public static IAnimatedSprite MakeFireRightFallingMario()
        {
            frameCount = 1;
            Rectangle marioSize = new Rectangle(0, 800, Constant.MarioWidth, Constant.BigMarioHeight);
            marioSprite = new AnimatedSprite(spriteBatch, marioSpriteSheet, frameCount, marioSize);
            return marioSprite;
        }

        public static IAnimatedSprite MakeFireRightFlagpoleMario()
        {
            frameCount = 2;
            Rectangle marioSize = new Rectangle(0, 864, Constant.MarioWidth, Constant.BigMarioHeight);
            marioSprite = new AnimatedSprite(spriteBatch, marioSpriteSheet, frameCount, marioSize);
            return marioSprite;
        }

        public static IAnimatedSprite MakeFireRightStaticFlagpoleMario()
        {
            frameCount = 1;
            // Same rectangle as MakeFireRightFlagpoleMario with one frame instead of two.
            Rectangle marioSize = new Rectangle(0, 864, Constant.MarioWidth, Constant.BigMarioHeight);
            marioSprite = new AnimatedSprite(spriteBatch, marioSpriteSheet, frameCount, marioSize);
            return marioSprite;
        }

        public static IAnimatedSprite MakeFireRightIdleMario()
        {
            frameCount = 1;
            Rectangle marioSize = new Rectangle(0, 608, Constant.MarioWidth, Constant.BigMarioHeight);
            marioSprite = new AnimatedSprite(spriteBatch, marioSpriteSheet, frameCount, marioSize);
            return marioSprite;
        }

        public static IAnimatedSprite MakeFireRightJumpingMario()
        {
            frameCount = 1;
            Rectangle marioSize = new Rectangle(0, 800, Constant.MarioWidth, Constant.BigMarioHeight);
            marioSprite = new AnimatedSprite(spriteBatch, marioSpriteSheet, frameCount, marioSize);
            return marioSprite;
        }

        public static IAnimatedSprite MakeFireRightRunningMario()
        {
            frameCount = 3;
            Rectangle marioSize = new Rectangle(0, 736, Constant.MarioWidth, Constant.BigMarioHeight);
            marioSprite = new AnimatedSprite(spriteBatch, marioSpriteSheet, frameCount, marioSize);
            return marioSprite;
        }

        public static IAnimatedSprite MakeFireRightThrowingMario()
        {
            frameCount = 1;
            // Same Y 992 as MakeFireLeftThrowingMario; only the X offset differs.
            Rectangle marioSize = new Rectangle(0, 992, Constant.MarioWidth, Constant.BigMarioHeight);
            marioSprite = new AnimatedSprite(spriteBatch, marioSpriteSheet, frameCount, marioSize);
            return marioSprite;
        }

        public static IAnimatedSprite MakeFireRightTurningMario()
        {
            frameCount = 1;
            Rectangle marioSize = new Rectangle(0, 928, Constant.MarioWidth, Constant.BigMarioHeight);
            marioSprite = new AnimatedSprite(spriteBatch, marioSpriteSheet, frameCount, marioSize);
            return marioSprite;
        }

        
        //SMALL MARIO
        public static IAnimatedSprite MakeSmallLeftFallingMario()
        {
            // Small rows use SmallMarioHeight and step by 16: right idle 0, left idle 16, right
            // running 48, left running 64, falling 80 and 96, flagpole 112 and 128, turning 144
            // and 160.
            frameCount = 1;
            Rectangle marioSize = new Rectangle(0, 96, Constant.MarioWidth, Constant.SmallMarioHeight);
            marioSprite = new AnimatedSprite(spriteBatch, marioSpriteSheet, frameCount, marioSize);
            return marioSprite;
        }

        public static IAnimatedSprite MakeSmallLeftFlagpoleMario()
        {
            frameCount = 2;
            Rectangle marioSize = new Rectangle(0, 128, Constant.MarioWidth, Constant.SmallMarioHeight);
            marioSprite = new AnimatedSprite(spriteBatch, marioSpriteSheet, frameCount, marioSize);
            return marioSprite;
        }

        public static IAnimatedSprite MakeSmallLeftIdleMario()
        {
            frameCount = 1;
            Rectangle marioSize = new Rectangle(0, 16, Constant.MarioWidth, Constant.SmallMarioHeight);
            marioSprite = new AnimatedSprite(spriteBatch, marioSpriteSheet, frameCount, marioSize);
            return marioSprite;
        }

        public static IAnimatedSprite MakeSmallLeftJumpingMario()
        {
            frameCount = 1;
            // Same rectangle as MakeSmallLeftFallingMario at Y 96.
            Rectangle marioSize = new Rectangle(0, 96, Constant.MarioWidth, Constant.SmallMarioHeight);
            marioSprite = new AnimatedSprite(spriteBatch, marioSpriteSheet, frameCount, marioSize);
            return marioSprite;
        }

        public static IAnimatedSprite MakeSmallLeftRunningMario()
        {
            frameCount = 3;
            Rectangle marioSize = new Rectangle(0, 64, Constant.MarioWidth, Constant.SmallMarioHeight);
            marioSprite = new AnimatedSprite(spriteBatch, marioSpriteSheet, frameCount, marioSize);
            return marioSprite;
        }

        public static IAnimatedSprite MakeSmallLeftTurningMario()
        {
            frameCount = 1;
            Rectangle marioSize = new Rectangle(0, 160, Constant.MarioWidth, Constant.SmallMarioHeight);
            marioSprite = new AnimatedSprite(spriteBatch, marioSpriteSheet, frameCount, marioSize);
            return marioSprite;
        }

        public static IAnimatedSprite MakeSmallRightFallingMario()
        {
            frameCount = 1;
            Rectangle marioSize = new Rectangle(0, 80, Constant.MarioWidth, Constant.SmallMarioHeight);
            marioSprite = new AnimatedSprite(spriteBatch, marioSpriteSheet, frameCount, marioSize);
            return marioSprite;
        }

        public static IAnimatedSprite MakeSmallRightFlagpoleMario()
        {
            frameCount = 2;
            Rectangle marioSize = new Rectangle(0, 112, Constant.MarioWidth, Constant.SmallMarioHeight);
            marioSprite = new AnimatedSprite(spriteBatch, marioSpriteSheet, frameCount, marioSize);
            return marioSprite;
        }

        public static IAnimatedSprite MakeSmallRightStaticFlagpoleMario()
        {
            frameCount = 1;
            // Same rectangle as MakeSmallRightFlagpoleMario with one frame instead of two.
            Rectangle marioSize = new Rectangle(0, 112, Constant.MarioWidth, Constant.SmallMarioHeight);
            marioSprite = new AnimatedSprite(spriteBatch, marioSpriteSheet, frameCount, marioSize);
            return marioSprite;
        }


        public static IAnimatedSprite MakeSmallRightRunningMario()
        {
            frameCount = 3;
            // Three-frame run starting at Y 48.
            Rectangle marioSize = new Rectangle(0, 48, Constant.MarioWidth, Constant.SmallMarioHeight);
            marioSprite = new AnimatedSprite(spriteBatch, marioSpriteSheet, frameCount, marioSize);
            return marioSprite;
        }

        public static IAnimatedSprite MakeSmallRightIdleMario()
        {
            frameCount = 1;
            Rectangle marioSize = new Rectangle(0, 0, Constant.MarioWidth, Constant.SmallMarioHeight);
            marioSprite = new AnimatedSprite(spriteBatch, marioSpriteSheet, frameCount, marioSize);
            return marioSprite;
        }

        public static IAnimatedSprite MakeSmallRightJumpingMario()
        {
            frameCount = 1;
            // Shares Y 80 with MakeSmallRightFallingMario.
            Rectangle marioSize = new Rectangle(0, 80, Constant.MarioWidth, Constant.SmallMarioHeight);
            marioSprite = new AnimatedSprite(spriteBatch, marioSpriteSheet, frameCount, marioSize);
            return marioSprite;
        }

        public static IAnimatedSprite MakeSmallRightTurningMario()
        {
            frameCount = 1;
            Rectangle marioSize = new Rectangle(0, 144, Constant.MarioWidth, Constant.SmallMarioHeight);
            marioSprite = new AnimatedSprite(spriteBatch, marioSpriteSheet, frameCount, marioSize);
            return marioSprite;
        }

        //POWER UP
        public static IAnimatedSprite MakeSmallToBigLeftMario()
        {
            // Transition sprites take a start and an end rectangle instead of a frame count, so
            // frameCount is not set here; the start is the same rectangle as
            // MakeSmallLeftIdleMario.
            Rectangle starterMarioSize = new Rectangle(0, 16, Constant.MarioWidth, Constant.SmallMarioHeight);

            // The end rectangle uses MediumMarioHeight rather than BigMarioHeight.
            Rectangle finisherMarioSize = new Rectangle(0, 584, Constant.MarioWidth, Constant.MediumMarioHeight);
            marioSprite = new SmallToBigMarioSprite(spriteBatch, marioSpriteSheet, starterMarioSize, finisherMarioSize);

            return marioSprite;
        }

        public static IAnimatedSprite MakeSmallToBigRightMario()
        {
            // The start matches MakeSmallRightIdleMario at (0, 0), and the end sits 24 pixels
            // above the left version's 584.
            Rectangle starterMarioSize = new Rectangle(0, 0, Constant.MarioWidth, Constant.SmallMarioHeight);
            Rectangle finisherMarioSize = new Rectangle(0, 560, Constant.MarioWidth, Constant.MediumMarioHeight);
            marioSprite = new SmallToBigMarioSprite(spriteBatch, marioSpriteSheet, starterMarioSize, finisherMarioSize);

            return marioSprite;
        }


        public static IAnimatedSprite MakeBigToSmallLeftMario()
        {
            // Cut from X 32 rather than 0. As in the small-to-big methods, the first rectangle has
            // the small height and the second a larger one; BigToSmallMarioSprite decides the
            // order in which they are shown.
            Rectangle starterMarioSize = new Rectangle(32, 32, Constant.MarioWidth, Constant.SmallMarioHeight);
            Rectangle finisherMarioSize = new Rectangle(32, 584, Constant.MarioWidth, Constant.BigMarioHeight);
            marioSprite = new BigToSmallMarioSprite(spriteBatch, marioSpriteSheet, starterMarioSize, finisherMarioSize);

            return marioSprite;
        }

        public static IAnimatedSprite MakeBigToSmallRightMario()
        {
            Rectangle starterMarioSize = new Rectangle(32, 16, Constant.MarioWidth, Constant.SmallMarioHeight);
            // Right variant: start at Y 16 and end at Y 552, 16 and 32 above the left variant's
            // values.
            Rectangle finisherMarioSize = new Rectangle(32, 552, Constant.MarioWidth, Constant.BigMarioHeight);
            marioSprite = new BigToSmallMarioSprite(spriteBatch, marioSpriteSheet, starterMarioSize, finisherMarioSize);

            return marioSprite;
        }

        //BIG MARIO
        public static IAnimatedSprite MakeBigRightWallSlideMario()
        {
            frameCount = 1;
            // Wall-slide rows lie below every other pose; big right and left share Y 1056.
            Rectangle marioSize = new Rectangle(0, 1056, Constant.MarioWidth, Constant.BigMarioHeight);
            marioSprite = new AnimatedSprite(spriteBatch, marioSpriteSheet, frameCount, marioSize);
            return marioSprite;
        }

        public static IAnimatedSprite MakeBigLeftWallSlideMario()
        {
            frameCount = 1;
            // Left-facing slide is taken from X 20 on the same row as the right-facing one.
            Rectangle marioSize = new Rectangle(20, 1056, Constant.MarioWidth, Constant.BigMarioHeight);
            marioSprite = new AnimatedSprite(spriteBatch, marioSpriteSheet, frameCount, marioSize);
            return marioSprite;
        }

        //FIRE
        public static IAnimatedSprite MakeFireRightWallSlideMario()
        {
            frameCount = 1;
            // Fire wall slide at Y 1024, 32 above the big row.
            Rectangle marioSize = new Rectangle(0, 1024, Constant.MarioWidth, Constant.BigMarioHeight);
            marioSprite = new AnimatedSprite(spriteBatch, marioSpriteSheet, frameCount, marioSize);
            return marioSprite;
        }

        public static IAnimatedSprite MakeFireLeftWallSlideMario()
        {
            frameCount = 1;
            // Left variant at X 20, matching the big left slide offset.
            Rectangle marioSize = new Rectangle(20, 1024, Constant.MarioWidth, Constant.BigMarioHeight);
            marioSprite = new AnimatedSprite(spriteBatch, marioSpriteSheet, frameCount, marioSize);
            return marioSprite;
        }

        //SMALL
        public static IAnimatedSprite MakeSmallRightWallSlideMario()
        {
            frameCount = 1;
            // Small wall slide at Y 1091 uses SmallMarioHeight; the left variant below uses the
            // same row at X 20.
            Rectangle marioSize = new Rectangle(0, 1091, Constant.MarioWidth, Constant.SmallMarioHeight);
            marioSprite = new AnimatedSprite(spriteBatch, marioSpriteSheet, frameCount, marioSize);
            return marioSprite;
        }

        public static IAnimatedSprite MakeSmallLeftWallSlideMario()
        {
            frameCount = 1;
            Rectangle marioSize = new Rectangle(20, 1091, Constant.MarioWidth, Constant.SmallMarioHeight);
            marioSprite = new AnimatedSprite(spriteBatch, marioSpriteSheet, frameCount, marioSize);
            return marioSprite;
        }
    }
}
