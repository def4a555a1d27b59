/*
 * Plays level 1-1 with real frames. At gives a place in the block row above the start, and
 * BumpFromBelow adds a block there, moves the player under it and jumps into it. Tests then read
 * the object list, HudData and the player's type and state; level.Player itself changes type as
 * DownPipeMario, RightPipeMario, UpPipeMario or VictoryMario take its place. Steps within a test
 * chain on the same game, so each bump starts wherever the earlier ones left the player.
 */
using System.Linq;
using Microsoft.Xna.Framework;
using Xunit;

namespace MarioSprint0.Tests
{
    /// <summary>
    /// The world's jobs in level 1-1: blocks, items, pipes and the dungeon, the flagpole and the
    /// win.
    /// </summary>
    public class WorldTests
    {
        /// <summary>
        /// A place in the row of blocks a jump reaches, the given tiles right of the start.
        /// </summary>
        private static Vector2 At(int tiles)
        {
            // With tiles 0 the X is BackgroundOffset plus 3 tiles, on tile row 9.
            return new Vector2(Constant.BackgroundOffset + (3 + tiles) * Play.Tile, 9 * Play.Tile);
        }

        /// <summary>
        /// Puts the player under the block and jumps into it.
        /// </summary>
        private static T BumpFromBelow<T>(Game1 game, T block) where T : IBlock
        {
            Level level = Play.Level(game);
            ObjectController.Add(block);
            // Only X is changed; the player's current Y is kept.
            level.Player.Position = new Vector2(block.Position.X, level.Player.Position.Y);
            Play.Hold(game, new SetJumpingMarioCommand(level), 12);
            Play.Frames(game, 40);
            // Returns the same block so a test can check it or bump it again; re-adding it keeps
            // one entry in the list.
            return block;
        }

        [Fact]
        public void SmallMarioBumpsABrickAndBigMarioBreaksIt()
        {
            Game1 game = Play.Start();
            BrickBlock brick = BumpFromBelow(game, BlockFactory.MakeBrickBlock(At(0)));
            Assert.Contains(brick, Play.Objects());
            Assert.True(brick.Solid);
            // A small bump neither breaks the brick nor scores.
            Assert.Equal(0, HudData.Score);
            Play.PowerUp(game, false);
            int score = HudData.Score;
            brick = BumpFromBelow(game, BlockFactory.MakeBrickBlock(At(3)));
            Assert.DoesNotContain(brick, Play.Objects());
            Assert.False(brick.Solid);
            Assert.Equal(score + 50, HudData.Score);
            // Breaking as big Mario scores 50 and leaves four shards.
            Assert.Equal(4, Play.Objects().OfType<Shard>().Count());
        }

        [Fact]
        public void QuestionBlocksPayACoinOrAOneUpAndCoinBlockPaysPerBump()
        {
            Game1 game = Play.Start();
            Level level = Play.Level(game);
            // Type 1 pays a coin worth 100 points; type 3 puts out a OneUp.
            BumpFromBelow(game, BlockFactory.MakeQuestionBlock(At(-2), 1));
            Assert.Equal(1, HudData.Coins);
            Assert.Equal(100, HudData.Score);
            QuestionBlock oneUpBlock = BlockFactory.MakeQuestionBlock(At(1), 3);
            Assert.Empty(Play.Objects().OfType<OneUp>());
            BumpFromBelow(game, oneUpBlock);
            Assert.Single(Play.Objects().OfType<OneUp>());
            CoinBlock coins = BumpFromBelow(game, BlockFactory.MakeCoinBlock(At(4)));
            Play.Frames(game, 20);
            // The coin block bumped again 20 frames later pays one more coin, 3 in all.
            BumpFromBelow(game, coins);
            Assert.Equal(3, HudData.Coins);
        }

        [Fact]
        public void HiddenBlockAppearsWithAOneUpAndStarBlockGivesAStar()
        {
            Game1 game = Play.Start();
            HiddenBlock hidden = BlockFactory.MakeHiddenBlock(At(0));
            Assert.False(hidden.Solid);
            BumpFromBelow(game, hidden);
            Assert.True(hidden.Solid);
            Assert.Single(Play.Objects().OfType<OneUp>());
            BumpFromBelow(game, BlockFactory.MakeStarBlock(At(3)));
            Assert.Single(Play.Objects().OfType<Star>());
        }

        [Fact]
        public void PowerBlockGivesAMushroomToSmallAndAFlowerToBig()
        {
            Game1 game = Play.Start();
            Level level = Play.Level(game);
            // Type 2 gives small Mario a mushroom that moves right of him within 60 frames; he
            // steps right one frame at a time, up to 200, until he has grown.
            BumpFromBelow(game, BlockFactory.MakeQuestionBlock(At(0), 2));
            PowerUp mushroom = Play.Objects().OfType<PowerUp>().Single();
            Play.Frames(game, 60);
            Assert.True(((IInteractiveObject)mushroom).Position.X > level.Player.Position.X);
            for (int i = 0; i < 200 && Play.Mario(game).IsSmall(); i++)
            {
                Play.Hold(game, new SetMarioRightCommand(level), 1);
            }
            Play.Frames(game, 60);
            Assert.True(Play.Mario(game).IsBig());
            // To big Mario the same type gives a flower that stays put; two tiles back and a jump
            // right reach it.
            BumpFromBelow(game, BlockFactory.MakeQuestionBlock(At(3), 2));
            PowerUp flower = Play.Objects().OfType<PowerUp>().Single();
            Play.Frames(game, 60);
            Assert.IsType<StationaryPowerUp>(flower.state);
            level.Player.Position -= new Vector2(Play.Tile * 2, 0);
            Play.JumpRight(game, 30, () => false);
            Play.Frames(game, 60);
            Assert.IsType<FireRightIdleMario>(Play.Mario(game).state);
        }

        [Fact]
        public void DownThePipeIntoTheDungeonAndOutThroughTheSidePipe()
        {
            Game1 game = Play.Start();
            Level level = Play.Level(game);
            float overworld = Constant.BackgroundOffset;
            // 58 tiles past the overworld offset on row 8, where one crouch frame enters the pipe.
            level.Player.Position = new Vector2(overworld + 58 * Play.Tile + 1, 8 * Play.Tile);
            Play.Frames(game, 5);
            Play.Hold(game, new SetCrouchingMarioCommand(level), 1);
            Assert.IsType<DownPipeMario>(level.Player);
            // After 102 frames the player is a plain MarioPlayer again and the camera is pinned in
            // the dungeon.
            Play.Frames(game, 102);
            Assert.IsType<MarioPlayer>(level.Player);
            Assert.Equal(Constant.DungeonLocation.X - 2 * Play.Tile, Camera.XPosition);
            Assert.True(Camera.XPosition < overworld);
            // Walks right one frame at a time, for at most 300 frames, until a pipe wrapper
            // replaces the player.
            for (int i = 0; i < 300 && level.Player is MarioPlayer; i++)
            {
                Play.Hold(game, new SetMarioRightCommand(level), 1);
            }
            Assert.IsType<RightPipeMario>(level.Player);
            Play.Frames(game, 102);
            Assert.IsType<UpPipeMario>(level.Player);
            Play.Frames(game, 100);
            Assert.IsType<MarioPlayer>(level.Player);
            // The exit puts the player half a tile right of PipeSpawnLocation with his feet on row
            // 11, compared to 0 decimal places.
            Assert.Equal(Constant.PipeSpawnLocation.X + Play.Tile / 2, level.Player.Position.X);
            Assert.Equal(11 * Play.Tile, level.Player.Position.Y + level.Player.Height, 0);
            Assert.True(Camera.XPosition > overworld);
            Play.Hold(game, new SetMarioRightCommand(level), 30);
            Assert.True(level.Player.Position.X > Constant.PipeSpawnLocation.X + Play.Tile * 2);
        }

        [Fact]
        public void FlagpoleScoresByHeightThenTheVictoryWalkTurnsTimeIntoScoreAndTheExtraLevelFollows()
        {
            Game1 game = Play.Start();
            Level level = Play.Level(game);
            // Pole at column 198; starting three tiles left, the player jumps right until the
            // pause state is 4.
            float poleX = Constant.BackgroundOffset + 198 * Play.Tile;
            level.Player.Position = new Vector2(poleX - 3 * Play.Tile, 12 * Play.Tile);
            Play.JumpRight(game, 60, () => LevelPauseState.currentPauseState == 4);
            Assert.IsType<SmallRightFlagpoleMario>(Play.Mario(game).state);
            // Grabbing the pole scores more than 200, and the flag then slides down.
            Assert.True(HudData.Score > 200);
            float flagY = level.Flag.Position.Y;
            Play.Frames(game, 60);
            Assert.True(level.Flag.Position.Y > flagY);
            for (int i = 0; i < 300 && !(level.Player is VictoryMario); i++)
            {
                Play.Step(game);
            }
            Assert.IsType<VictoryMario>(level.Player);
            int time = HudData.Time;
            int score = HudData.Score;
            for (int i = 0; i < 600 && HudData.Time > 0; i++)
            {
                Play.Step(game);
            }
            Assert.Equal(0, HudData.Time);
            // Each time unit left at the start of the walk becomes 10 points.
            Assert.Equal(score + 10 * time, HudData.Score);
            // After the win delay the extra level comes up behind an information screen, with time
            // reset to 400.
            Play.Frames(game, Constant.DelayBeforeWinScreen + 5);
            Assert.IsType<ExtraLevel>(level.currentLevel);
            Assert.True(Constant.isInformationScreen);
            Assert.Equal(400, HudData.Time);
        }
    }
}
