/*
 * Builds the item sprites, each as an animated sprite cut from one shared sheet that Initialize
 * loads, and returns it to the item and projectile objects. Each maker pairs a frame count with a
 * rectangle on that sheet and returns a new sprite for each call, so every caller animates its own
 * sprite. The "Initial" makers use the same rectangles but build an ItemSpawnAnimatedSprite, which
 * item objects use while they appear before swapping to the plain sprite. Initialize must succeed
 * before any maker runs, since the makers read the static sheet and batch it sets.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

namespace MarioSprint0
{
    public static class ItemFactory
    {
        /// <summary>
        /// Match the 16x16 rectangles used below, while CoinWidth matches the 8-pixel-wide coin
        /// rectangle.
        /// </summary>
        public const int Width = 16;
        public const int CoinWidth = 8;
        public const int Height = 16;
        /// <summary>
        /// Set only by Initialize and handed to every sprite built here.
        /// </summary>
        private static SpriteBatch spriteBatch;
        private static Texture2D itemSpriteSheet;
        /// <summary>
        /// Holds only the most recent sprite built; each maker overwrites it and also returns it,
        /// so callers keep their own copy of the reference.
        /// </summary>
        private static IAnimatedSprite itemSprite;
        /// <summary>
        /// Scratch value rewritten by each maker just before it is passed to the sprite
        /// constructor.
        /// </summary>
        private static int frameCount;

        /// <summary>
        /// If either argument is null, nothing is assigned, and later makers pass the previous
        /// values (null before any successful call) into their sprites.
        /// </summary>
        public static void Initialize(Game game, SpriteBatch incrementSpriteBatch)
        {
            if (game != null && incrementSpriteBatch != null)
            {
                itemSpriteSheet = game.Content.Load<Texture2D>("ItemSpriteSheet");
                spriteBatch = incrementSpriteBatch;
            }
        }
        /// <summary>
        /// The flag picks the rectangle: true gives a four-frame sprite at y 16, false a one-frame
        /// sprite at y 80.
        /// </summary>
        public static IAnimatedSprite MakePowerUp(bool isFireFlower)
        {
            if (isFireFlower)
            {
                frameCount = 4;
                Rectangle fireFlowerBounds = new Rectangle(0, 16, 16, 16);
                itemSprite = new AnimatedSprite(spriteBatch, itemSpriteSheet, frameCount, fireFlowerBounds);
                return itemSprite;
            }
            else
            {
                frameCount = 1;
                Rectangle fireMushroomBounds = new Rectangle(0, 80, 16, 16);
                itemSprite = new AnimatedSprite(spriteBatch, itemSpriteSheet, frameCount, fireMushroomBounds);
                return itemSprite;
            }
        }
        /// <summary>
        /// Same choice and rectangles as MakePowerUp, but builds the spawn sprite shown while the
        /// item first appears.
        /// </summary>
        public static IAnimatedSprite MakeInitialPowerUp(bool isFireFlower)
        {
            if (isFireFlower)
            {
                frameCount = 4;
                Rectangle fireFlowerBounds = new Rectangle(0, 16, 16, 16);
                itemSprite = new ItemSpawnAnimatedSprite(spriteBatch, itemSpriteSheet, frameCount, fireFlowerBounds);
                return itemSprite;
            }
            else
            {
                frameCount = 1;
                Rectangle fireMushroomBounds = new Rectangle(0, 80, 16, 16);
                itemSprite = new ItemSpawnAnimatedSprite(spriteBatch, itemSpriteSheet, frameCount, fireMushroomBounds);
                return itemSprite;
            }
        }
        public static IAnimatedSprite MakeOneUp()
        {
            frameCount = 1;
            Rectangle oneUpBounds = new Rectangle(0, 112, 16, 16);
            itemSprite = new AnimatedSprite(spriteBatch, itemSpriteSheet, frameCount, oneUpBounds);
            return itemSprite;
        }
        /// <summary>
        /// One-frame spawn version of the MakeOneUp rectangle at y 112.
        /// </summary>
        public static IAnimatedSprite MakeInitialOneUp()
        {
            frameCount = 1;
            Rectangle oneUpBounds = new Rectangle(0, 112, 16, 16);
            itemSprite = new ItemSpawnAnimatedSprite(spriteBatch, itemSpriteSheet, frameCount, oneUpBounds);
            return itemSprite;
        }
        public static IAnimatedSprite MakeStar()
        {
            frameCount = 4;
            Rectangle starBounds = new Rectangle(0, 48, 16, 16);
            itemSprite = new AnimatedSprite(spriteBatch, itemSpriteSheet, frameCount, starBounds);
            return itemSprite;
        }
        
        /// <summary>
        /// Four-frame spawn version of the MakeStar rectangle at y 48; Star swaps to MakeStar once
        /// its spawn phase ends.
        /// </summary>
        public static IAnimatedSprite MakeInitialStar()
        {
            frameCount = 4;
            Rectangle starBounds = new Rectangle(0, 48, 16, 16);
            itemSprite = new ItemSpawnAnimatedSprite(spriteBatch, itemSpriteSheet, frameCount, starBounds);
            return itemSprite;
        }

        /// <summary>
        /// Four frames of 8x16, the only rectangle whose width is CoinWidth.
        /// </summary>
        public static IAnimatedSprite MakeCoin()
        {
            frameCount = 4;
            Rectangle coinBounds = new Rectangle(0, 128, 8, 16);
            itemSprite = new AnimatedSprite(spriteBatch, itemSpriteSheet, frameCount, coinBounds);
            return itemSprite;
        }

        /// <summary>
        /// Four frames of 8x8 at y 145.
        /// </summary>
        public static IAnimatedSprite MakeFireball()
        {
            frameCount = 4;
            Rectangle coinBounds = new Rectangle(0, 145, 8, 8);
            itemSprite = new AnimatedSprite(spriteBatch, itemSpriteSheet, frameCount, coinBounds);
            return itemSprite;
        }

        /// <summary>
        /// Each blue fireball direction has its own rectangle (y 173 here, y 183 for left), so
        /// direction is fixed by which maker is called.
        /// </summary>
        public static IAnimatedSprite MakeBlueRightFireball()
        {
            frameCount = 4;
            Rectangle fireballBounds = new Rectangle(0, 173, 8, 8);
            itemSprite = new AnimatedSprite(spriteBatch, itemSpriteSheet, frameCount, fireballBounds);
            return itemSprite;
        }

        public static IAnimatedSprite MakeBlueLeftFireball()
        {
            frameCount = 4;
            Rectangle fireballBounds = new Rectangle(0, 183, 8, 8);
            itemSprite = new AnimatedSprite(spriteBatch, itemSpriteSheet, frameCount, fireballBounds);
            return itemSprite;
        }

        /// <summary>
        /// Three frames of 16x16; the blue version below uses the same shape at y 194.
        /// </summary>
        public static IAnimatedSprite MakeExplosion()
        {
            frameCount = 3;
            Rectangle explosionBounds = new Rectangle(0, 154, 16, 16);
            itemSprite = new AnimatedSprite(spriteBatch, itemSpriteSheet, frameCount, explosionBounds);
            return itemSprite;
        }

        public static IAnimatedSprite MakeBlueExplosion()
        {
            frameCount = 3;
            Rectangle blueExplosionBounds = new Rectangle(0, 194, 16, 16);
            itemSprite = new AnimatedSprite(spriteBatch, itemSpriteSheet, frameCount, blueExplosionBounds);
            return itemSprite;
        }
    }
}
