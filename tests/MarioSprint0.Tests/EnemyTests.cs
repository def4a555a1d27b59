/*
 * Tests enemies inside the running game: each test starts a fresh game with Play.Start, puts
 * enemies near the player through ObjectController.Add, and steps frames while commands or
 * position changes move the player. Because Play.Start resets score, lives and the fireball count,
 * these tests can assert whole scores such as 200 or 2400. Each check reads states and velocities
 * after a fixed number of frames.
 */
using System.Linq;
using Microsoft.Xna.Framework;
using Xunit;

namespace MarioSprint0.Tests
{
    /// <summary>
    /// The enemies' jobs: enemies made with their own constructors next to the player, the player
    /// moved by the commands.
    /// </summary>
    public class EnemyTests
    {
        /// <summary>
        /// A point a number of tiles right of the player, or left if negative, on row 12 (y 576);
        /// for 3 tiles it gives x = player x + 144.
        /// </summary>
        private static Vector2 Floor(Game1 game, float tiles)
        {
            return new Vector2(Play.Level(game).Player.Position.X + tiles * Play.Tile, 12 * Play.Tile);
        }

        /// <summary>
        /// Adds the enemy to the controller and hands it back with its own type, so the test can
        /// read its state.
        /// </summary>
        private static T Add<T>(T enemy) where T : IInteractiveObject
        {
            ObjectController.Add(enemy);
            return enemy;
        }

        [Fact]
        public void GoombaWalksTurnsAtABlockAndIsStompedFlat()
        {
            Game1 game = Play.Start();
            Level level = Play.Level(game);
            // A stair block three tiles right stands in the path of the goomba placed two tiles
            // past it, which walks left into it and turns right within 60 frames.
            ObjectController.Add(BlockFactory.MakeStairBlock(Floor(game, 3), false));
            Goomba walker = Add(new Goomba(Floor(game, 5)));
            Play.Frames(game, 60);
            Assert.IsType<RightMovingGoomba>(walker.state);
            Assert.True(walker.Velocity.X > 0);
            Goomba goomba = Add(new Goomba(Floor(game, -1)));
            // The player is put two tiles above the goomba, so it falls onto the goomba from
            // above.
            level.Player.Position = ((IInteractiveObject)goomba).Position - new Vector2(0, Play.Tile * 2);
            // Score pop-ups are counted first so the test sees exactly one new ScoreGraphic for
            // the stomp.
            int popUps = Play.ScoreGraphics();
            Play.Frames(game, 20);
            Assert.IsType<DeadGoomba>(goomba.state);
            Assert.Equal(200, HudData.Score);
            Assert.Equal(popUps + 1, Play.ScoreGraphics());
            // The stomp bounces the player upward (negative y) and does not hurt it: it is still a
            // MarioPlayer and all three lives remain.
            Assert.True(level.Player.Velocity.Y < 0);
            Assert.IsType<MarioPlayer>(level.Player);
            Assert.Equal(3, Constant.MarioLives);
        }

        [Fact]
        public void GoombaIsKnockedOffByAFireballAStarAndABumpFromBelow()
        {
            Game1 game = Play.Start();
            Level level = Play.Level(game);
            // The brick sits above the player on row 9 with the goomba on row 8 on top of it, so
            // holding jump for 12 frames bumps the brick from below.
            BrickBlock brick = BlockFactory.MakeBrickBlock(new Vector2(level.Player.Position.X, 9 * Play.Tile));
            ObjectController.Add(brick);
            Goomba onBrick = Add(new Goomba(new Vector2(level.Player.Position.X, 8 * Play.Tile)));
            Play.Hold(game, new SetJumpingMarioCommand(level), 12);
            Play.Frames(game, 10);
            Assert.IsType<BumpedGoomba>(onBrick.state);
            Assert.Equal(200, HudData.Score);
            Play.Frames(game, 40);
            // The mushroom, the fire flower and the fireball kill add 2200, taking the score from
            // 200 to 2400, the same 2200 the wall-crawler test reaches.
            Play.PowerUp(game, true);
            Goomba burnt = Add(new Goomba(Floor(game, 6)));
            new FireballCommand(level).Execute();
            Play.Frames(game, 30);
            Assert.IsType<BumpedGoomba>(burnt.state);
            Assert.Equal(2400, HudData.Score);
            // The star is made where the player stands and is collected in the next 50 frames; it
            // and the goomba the starred player runs into add 1200, giving 3600.
            new Star(level.Player.Position);
            Play.Frames(game, 50);
            Goomba starred = Add(new Goomba(Floor(game, 1)));
            Play.Frames(game, 40);
            Assert.IsType<BumpedGoomba>(starred.state);
            Assert.Equal(3600, HudData.Score);
            Assert.Equal(3, Constant.MarioLives);
        }

        [Fact]
        public void KoopaStompedIntoAShellKickedFromEitherSideKillsInAComboAndWakesUp()
        {
            Game1 game = Play.Start();
            Level level = Play.Level(game);
            // The koopa is made one tile higher than the floor row, and the player three tiles
            // above it, so the player drops onto it.
            Koopa koopa = Add(new Koopa(Floor(game, 2) - new Vector2(0, Play.Tile)));
            level.Player.Position = Floor(game, 2) - new Vector2(0, Play.Tile * 3);
            Play.Frames(game, 30);
            Assert.IsType<IdleShell>(koopa.state);
            // The player is moved three tiles left and walks right into the still shell, kicking
            // it right.
            level.Player.Position = Floor(game, -3);
            Play.Frames(game, 10);
            Play.Hold(game, new SetMarioRightCommand(level), 30);
            Assert.IsType<RightMovingShell>(koopa.state);
            // Goombas four and six tiles ahead of the moving shell are both knocked off, scoring
            // 200 and then 400 through the shell's combo.
            Goomba first = Add(new Goomba(((IInteractiveObject)koopa).Position + new Vector2(Play.Tile * 4, 0)));
            Goomba second = Add(new Goomba(((IInteractiveObject)koopa).Position + new Vector2(Play.Tile * 6, 0)));
            int score = HudData.Score;
            Play.Frames(game, 30);
            Assert.IsType<BumpedGoomba>(first.state);
            Assert.IsType<BumpedGoomba>(second.state);
            Assert.Equal(score + 200 + 400, HudData.Score);

            // The same stomp and kick from the other side: the player walks left into the shell
            // and it moves left.
            Koopa still = Add(new Koopa(Floor(game, -3) - new Vector2(0, Play.Tile)));
            level.Player.Position = Floor(game, -3) - new Vector2(0, Play.Tile * 3);
            Play.Frames(game, 30);
            Assert.IsType<IdleShell>(still.state);
            level.Player.Position = Floor(game, 2);
            Play.Frames(game, 5);
            Play.Hold(game, new SetMarioLeftCommand(level), 30);
            Assert.IsType<LeftMovingShell>(still.state);

            Koopa sleeper = Add(new Koopa(Floor(game, 4) - new Vector2(0, Play.Tile)));
            level.Player.Position = Floor(game, 4) - new Vector2(0, Play.Tile * 3);
            Play.Frames(game, 30);
            Assert.IsType<IdleShell>(sleeper.state);
            // The player is sent six tiles away and the shell left alone for 250 frames, after
            // which it walks again as a LeftMovingKoopa.
            level.Player.Position = Floor(game, -6);
            Play.Frames(game, 250);
            Assert.IsType<LeftMovingKoopa>(sleeper.state);
        }

        [Fact]
        public void MovingShellHurtsThePlayer()
        {
            Game1 game = Play.Start();
            Level level = Play.Level(game);
            Koopa koopa = Add(new Koopa(Floor(game, 6) - new Vector2(0, Play.Tile)));
            Play.Frames(game, 10);
            // The shell is forced into motion toward the player, who stands six tiles to its left,
            // with a new combo; touching it kills the player.
            koopa.state = new LeftMovingShell(koopa, new JumpCombo());
            Play.Frames(game, 40);
            Assert.IsType<DeadMario>(Play.Mario(game).state);
        }

        [Fact]
        public void HunterLeapsAtThePlayerAboveItHurtsOnTouchAndDiesToABump()
        {
            Game1 game = Play.Start();
            Level level = Play.Level(game);
            // The hunter starts eight tiles right of the player and 6 pixels above the floor row,
            // walking left.
            Hunter hunter = Add(new Hunter(Floor(game, 8) - new Vector2(0, 6), level));
            Play.Frames(game, 20);
            Assert.IsType<LeftMovingHunter>(hunter.state);
            // Six frames of jumping are enough for the hunter to start its leap, moving left and
            // up toward the player.
            Play.Hold(game, new SetJumpingMarioCommand(level), 6);
            Assert.IsType<AttackingHunter>(hunter.state);
            Assert.True(hunter.Velocity.X < 0);
            Assert.True(hunter.Velocity.Y < 0);
            Play.Frames(game, 40);
            Assert.IsType<DeadMario>(Play.Mario(game).state);
            // The leap kills the player and scores nothing.
            Assert.Equal(0, HudData.Score);

            game = Play.Start();
            level = Play.Level(game);
            ObjectController.Add(BlockFactory.MakeBrickBlock(new Vector2(level.Player.Position.X, 9 * Play.Tile)));
            // In a new game the hunter stands 54 pixels above the top of a brick over the player,
            // so a 12-frame jump bumps it off for 200.
            hunter = Add(new Hunter(new Vector2(level.Player.Position.X, 9 * Play.Tile - 54), level));
            Play.Hold(game, new SetJumpingMarioCommand(level), 12);
            Assert.IsType<BumpedHunter>(hunter.state);
            Assert.Equal(200, HudData.Score);
        }

        [Fact]
        public void WallCrawlersCrawlAlongTheirSurfaceHurtThePlayerAndDieToAFireball()
        {
            Game1 game = Play.Start();
            Level level = Play.Level(game);
            // A crawler hugging the top of the floor stays on row 12 and moves left toward the
            // player, past the stair block at five tiles, and kills the player within 100 frames.
            WallCrawler floor = Add(new WallCrawler(CrawlerSide.TOP, Floor(game, 3)));
            ObjectController.Add(BlockFactory.MakeStairBlock(Floor(game, 5), false));
            Play.Frames(game, 40);
            Assert.Equal(12 * Play.Tile, floor.Position.Y);
            Assert.True(floor.Velocity.X < 0);
            Play.Frames(game, 60);
            Assert.IsType<DeadMario>(Play.Mario(game).state);

            game = Play.Start();
            level = Play.Level(game);
            Play.PowerUp(game, true);
            // A column of stair blocks on rows 5 to 12, three tiles right of the player, gives the
            // right-side crawler a wall to climb.
            for (int row = 5; row < 13; row++)
            {
                ObjectController.Add(BlockFactory.MakeStairBlock(new Vector2(Floor(game, 3).X, row * Play.Tile), false));
            }
            WallCrawler wall = Add(new WallCrawler(CrawlerSide.RIGHT, Floor(game, 2)));
            Play.Frames(game, 2);
            // Two frames in, the crawler keeps its x and has moved up from row 12.
            Assert.Equal(Floor(game, 2).X, wall.Position.X);
            Assert.True(wall.Position.Y < 12 * Play.Tile);
            new FireballCommand(level).Execute();
            Play.Frames(game, 30);
            // The power-ups and the fireball kill together bring the score to 2200.
            Assert.Equal(2200, HudData.Score);
        }
    }
}
