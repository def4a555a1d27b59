/*
 * Tests the enemy rules by calling CollideWith, Update and CalculateHunterJump directly on enemies
 * built with their own constructors, with no game frames run between the steps. Each collision
 * names the side the other object is on, and the test checks which state the enemy moves to.
 * HudData.Score is static and kept between tests, so every score check reads it just before the
 * scoring hit and asserts the gain rather than a total.
 */
using Microsoft.Xna.Framework;
using Xunit;

namespace MarioSprint0.Tests
{
    /// <summary>
    /// The rules the enemies' jobs rest on: each enemy's collision answers, the crawlers' turns,
    /// the combo scores and the Hunter's leap.
    /// </summary>
    public class EnemyRuleTests
    {
        [Fact]
        public void ComboScoresRiseByTwoHundredUntilItEnds()
        {
            JumpCombo combo = new JumpCombo();
            // A fresh combo scores nothing; each IncrementCombo raises the score by 200, so two
            // increments give 400.
            Assert.Equal(0, combo.GetComboScore());
            combo.IncrementCombo();
            combo.IncrementCombo();
            Assert.Equal(400, combo.GetComboScore());
            // EndCombo starts the count over, so the next increment scores 200 again rather than
            // 600.
            combo.EndCombo();
            combo.IncrementCombo();
            Assert.Equal(200, combo.GetComboScore());
        }

        [Fact]
        public void GoombaTurnsAtWallsIsFlattenedFromAboveAndKnockedByABumpingBlock()
        {
            // Only the level is needed here, to build a player; no frames are run.
            Level level = Play.Ready();
            MarioPlayer mario = new MarioPlayer(Vector2.Zero, level);
            IBlock wall = BlockFactory.MakeStairBlock(Vector2.Zero, false);
            Goomba goomba = new Goomba(Vector2.Zero);
            // The side passed decides the direction the goomba walks away in: a wall on the right
            // gives RightMovingGoomba and a wall on the left gives LeftMovingGoomba.
            goomba.CollideWith(wall, CollisionSide.Right);
            Assert.IsType<RightMovingGoomba>(goomba.state);
            goomba.CollideWith(wall, CollisionSide.Left);
            Assert.IsType<LeftMovingGoomba>(goomba.state);
            // Neither a side touch from the player nor a stomp from an InvincibleMario flattens
            // the goomba; only a plain MarioPlayer coming from the bottom side does.
            goomba.CollideWith(mario, CollisionSide.Left);
            goomba.CollideWith(new InvincibleMario(mario), CollisionSide.Bottom);
            Assert.IsType<LeftMovingGoomba>(goomba.state);
            goomba.CollideWith(mario, CollisionSide.Bottom);
            Assert.IsType<DeadGoomba>(goomba.state);

            BrickBlock brick = BlockFactory.MakeBrickBlock(new Vector2(100, 0));
            // The brick is bumped before the collision, so a goomba it touches from the top side
            // is knocked off with horizontal velocity -2 and 200 points.
            brick.BumpBlock(true);
            Goomba onBrick = new Goomba(Vector2.Zero);
            int score = HudData.Score;
            onBrick.CollideWith(brick, CollisionSide.Top);
            Assert.IsType<BumpedGoomba>(onBrick.state);
            Assert.Equal(-2, onBrick.horizontalVelocity);
            Assert.Equal(score + 200, HudData.Score);
        }

        [Fact]
        public void KoopaShellIsKickedAwayFromTheSideTouchedAndAMovingShellScoresItsCombo()
        {
            Level level = Play.Ready();
            MarioPlayer mario = new MarioPlayer(Vector2.Zero, level);
            Koopa koopa = new Koopa(Vector2.Zero);
            // The first stomp turns the koopa into an IdleShell, and a second stomp leaves it as
            // an idle shell.
            koopa.CollideWith(mario, CollisionSide.Bottom);
            Assert.IsType<IdleShell>(koopa.state);
            koopa.CollideWith(mario, CollisionSide.Bottom);
            Assert.IsType<IdleShell>(koopa.state);
            // Velocity is zeroed so the shell is kicked as a still shell, away from the side
            // touched: Left gives LeftMovingShell.
            koopa.Velocity = Vector2.Zero;
            koopa.CollideWith(mario, CollisionSide.Left);
            Assert.IsType<LeftMovingShell>(koopa.state);

            Koopa other = new Koopa(Vector2.Zero);
            other.state = new IdleShell(other);
            other.Velocity = Vector2.Zero;
            other.CollideWith(mario, CollisionSide.Right);
            Assert.IsType<RightMovingShell>(other.state);

            // A velocity of -10 makes this a moving shell; the two goombas it hits score 200 and
            // then 400 through its combo, 600 in all.
            koopa.Velocity = new Vector2(-10, 0);
            int score = HudData.Score;
            Goomba first = new Goomba(Vector2.Zero);
            first.CollideWith(koopa, CollisionSide.Right);
            Goomba second = new Goomba(Vector2.Zero);
            second.CollideWith(koopa, CollisionSide.Right);
            Assert.IsType<BumpedGoomba>(second.state);
            Assert.Equal(-2, second.horizontalVelocity);
            Assert.Equal(score + 200 + 400, HudData.Score);
        }

        [Fact]
        public void HunterTurnsAtZonesIgnoresEverythingMidLeapAndAimsAtThePlayer()
        {
            // The hunter aims at the level's player, so this test needs a started game rather than
            // only a ready level.
            Level level = Play.Level(Play.Start());
            Hunter hunter = new Hunter(new Vector2(level.Player.Position.X + 300, 0), level);
            // A zone on the right turns the hunter right, and a zone touched from the top leaves
            // its direction unchanged.
            hunter.CollideWith(new HunterCollideZone(Vector2.Zero), CollisionSide.Right);
            Assert.IsType<RightMovingHunter>(hunter.state);
            hunter.CollideWith(new HunterCollideZone(Vector2.Zero), CollisionSide.Top);
            Assert.IsType<RightMovingHunter>(hunter.state);
            // Placed 300 pixels right of the player, the hunter's leap gets x velocity -10.
            hunter.state = new AttackingHunter(hunter);
            Assert.Equal(-10, hunter.HunterAttackXVelocity);
            hunter.Update();
            // Mid-leap a fireball leaves the hunter attacking; once horizontalVelocity is set to
            // -1, the same hit knocks it off for 200.
            hunter.CollideWith(new RightFireball(Vector2.Zero), CollisionSide.Left);
            Assert.IsType<AttackingHunter>(hunter.state);
            hunter.horizontalVelocity = -1;
            int score = HudData.Score;
            hunter.CollideWith(new RightFireball(Vector2.Zero), CollisionSide.Left);
            Assert.IsType<BumpedHunter>(hunter.state);
            Assert.Equal(score + 200, HudData.Score);

            Hunter behind = new Hunter(new Vector2(level.Player.Position.X - 90, 0), level);
            // From 90 pixels left of the player the leap is aimed right, at x velocity 3.
            new CalculateHunterJump(behind).Calculate();
            Assert.Equal(3, behind.HunterAttackXVelocity);
        }

        /// <summary>
        /// Each row gives the surface the crawler hugs, the side the block is hit on, and the
        /// velocities it must end with; a crawler on top that meets a block on its left ends at
        /// (-2, 5).
        /// </summary>
        [Theory]
        [InlineData(CrawlerSide.TOP, CollisionSide.Left, -2, 5)]
        [InlineData(CrawlerSide.BOTTOM, CollisionSide.Right, 2, -5)]
        [InlineData(CrawlerSide.LEFT, CollisionSide.Top, -5, -2)]
        [InlineData(CrawlerSide.RIGHT, CollisionSide.Bottom, 5, 2)]
        public void CrawlerTurnsAlongTheSurfaceItHugs(CrawlerSide crawlerSide, CollisionSide hit, int horizontal, int vertical)
        {
            Play.Ready();
            WallCrawler crawler = new WallCrawler(crawlerSide, new Vector2(100, 100));
            // The stair block shares the crawler's position, so only the side passed decides the
            // turn.
            crawler.CollideWith(BlockFactory.MakeStairBlock(new Vector2(100, 100), false), hit);
            Assert.Equal(horizontal, crawler.horizontalVelocity);
            Assert.Equal(vertical, crawler.verticalVelocity);
        }
    }
}
