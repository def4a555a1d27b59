/**
 * Description: The BlockFactory is a factory method that produces all the blocks in our game.
 * Assumptions: There is only one desired type of block per block type
 *              Certain methods are static in order to be accessed without instantiation
 *              Certain methods require parameters to allow for customization
 *              BlockFactory is initialized with spriteBatch and content from the calling class
 *              BlockFactory.Initialize() method MUST be called prior to creating any blocks
*/

namespace MarioSprint0
{
    using System.Linq;
    using Microsoft.Xna.Framework;
    using Microsoft.Xna.Framework.Content;
    using Microsoft.Xna.Framework.Graphics;

    /// <summary>
    /// Builds each block, pipe piece, shard, flag and win marker as a new object on every call. It
    /// passes the sprite batch and block sheet stored by Initialize into each block except
    /// WinBlock.
    /// </summary>
    public static class BlockFactory
    {
        // data field to hold spritebatch and other variables on initialization
        static SpriteBatch spriteBatch;
        /// <summary>
        /// Both static fields stay null until Initialize assigns them. A Make method called before
        /// that passes nulls into the new block. The shown block constructors keep the references
        /// they receive, so a later Initialize does not reach blocks already built.
        /// </summary>
        static Texture2D blockSpriteSheet;

        /// <summary>
        /// Must run before a level's Load, since both loaders build their blocks through this
        /// class. The sheet comes from the game's content manager under the asset name BlockSheet.
        /// </summary>
        public static void Initialize(Game game, SpriteBatch givenBatch) {
            // If either argument is null, nothing is assigned: the fields keep their earlier
            // values, which are null on first use, and no error is raised.
            if (game != null && givenBatch != null) {
                // set the data fields to the provided values
                BlockFactory.blockSpriteSheet = game.Content.Load<Texture2D>("BlockSheet");
                BlockFactory.spriteBatch = givenBatch;
            }
        }

        /// <summary>
        /// Every call returns a separate instance, so two bricks at one position each keep their
        /// own bump and shatter state.
        /// </summary>
        public static BrickBlock MakeBrickBlock(Vector2 position)
        {
            BrickBlock block = new BrickBlock(spriteBatch, position, blockSpriteSheet);
            return block;
        }

        /// <summary>
        /// type is forwarded untouched; Level1_1 passes 1, 2 or 3, and both loaders map the pb code
        /// to 2.
        /// </summary>
        public static QuestionBlock MakeQuestionBlock(Vector2 position, int type)
        {
            QuestionBlock block = new QuestionBlock(spriteBatch, position, blockSpriteSheet, type);
            return block;
        }

        /// <summary>
        /// The loaders pass false for the fb code and true for fd.
        /// </summary>
        public static FloorBlock MakeFloorBlock(Vector2 position, bool type)
        {
            FloorBlock block = new FloorBlock(spriteBatch, position, blockSpriteSheet, type);
            return block;
        }

        /// <summary>
        /// sb passes false and sd passes true.
        /// </summary>
        public static StairBlock MakeStairBlock(Vector2 position, bool type)
        {
            StairBlock block = new StairBlock(spriteBatch, position, blockSpriteSheet, type);
            return block;
        }

        public static HiddenBlock MakeHiddenBlock(Vector2 position)
        {
            HiddenBlock block = new HiddenBlock(spriteBatch, position, blockSpriteSheet);
            return block;
        }

        public static CoinBlock MakeCoinBlock(Vector2 position)
        {
            CoinBlock block = new CoinBlock(spriteBatch, position, blockSpriteSheet);
            return block;
        }

        public static StarBlock MakeStarBlock(Vector2 position)
        {
            StarBlock block = new StarBlock(spriteBatch, position, blockSpriteSheet);
            return block;
        }

        public static ShortPipe MakeShortPipe(Vector2 position)
        {
            ShortPipe block = new ShortPipe(spriteBatch, position, blockSpriteSheet);
            return block;
        }

        public static MediumPipe MakeMediumPipe(Vector2 position)
        {
            MediumPipe block = new MediumPipe(spriteBatch, position, blockSpriteSheet);
            return block;
        }

        public static TallPipe MakeTallPipe(Vector2 position)
        {
            TallPipe block = new TallPipe(spriteBatch, position, blockSpriteSheet);
            return block;
        }

        public static SidePipe MakeSidePipe(Vector2 position)
        {
            SidePipe block = new SidePipe(spriteBatch, position, blockSpriteSheet);
            return block;
        }

        public static CenterPipe MakeCenterPipe(Vector2 position)
        {
            CenterPipe block = new CenterPipe(spriteBatch, position, blockSpriteSheet);
            return block;
        }

        /// <summary>
        /// The four shard makers share one pattern: the first bool is true for a left piece and the
        /// second is true for a top piece, so bottom-right is (false, false).
        /// BrickBlock.ShatterBlock calls them at its base position, shifted by 8 in X for the right
        /// pieces and by 8 in Y for the bottom ones.
        /// </summary>
        public static Shard MakeTopLeftShard(Vector2 position)
        {
            Shard block = new Shard(spriteBatch, position, blockSpriteSheet, true, true);
            return block;
        }

        public static Shard MakeTopRightShard(Vector2 position)
        {
            Shard block = new Shard(spriteBatch, position, blockSpriteSheet, false, true);
            return block;
        }

        public static Shard MakeBottomLeftShard(Vector2 position)
        {
            Shard block = new Shard(spriteBatch, position, blockSpriteSheet, true, false);
            return block;
        }

        public static Shard MakeBottomRightShard(Vector2 position)
        {
            Shard block = new Shard(spriteBatch, position, blockSpriteSheet, false, false);
            return block;
        }

        public static Flag MakeFlag(Vector2 position)
        {
            Flag block = new Flag(spriteBatch, position, blockSpriteSheet);
            return block;
        }

        /// <summary>
        /// WinBlock receives only the position, so it works whether or not Initialize has run.
        /// </summary>
        public static WinBlock MakeWinBlock(Vector2 position)
        {
            WinBlock block = new WinBlock(position);
            return block;
        }

        public static FireBlock MakeFireBlock(Vector2 position)
        {
            FireBlock block = new FireBlock(spriteBatch, position, blockSpriteSheet);
            return block;
        }

        public static VanishingBlock MakeVanishingBlock(Vector2 position)
        {
            VanishingBlock block = new VanishingBlock(spriteBatch, position, blockSpriteSheet);
            return block;
        }

        public static ElevatingBlock MakeElevatingBlock(Vector2 position)
        {
            ElevatingBlock block = new ElevatingBlock(spriteBatch, position, blockSpriteSheet);
            return block;
        }

        /// <summary>
        /// ExtraLevel reaches this through its rq code; Level1_1's switch has no case that calls
        /// it.
        /// </summary>
        public static RandomQuestionBlock MakeRandomQuestionBlock(Vector2 position)
        {
            RandomQuestionBlock block = new RandomQuestionBlock(spriteBatch, position, blockSpriteSheet);
            return block;
        }
    }
}
