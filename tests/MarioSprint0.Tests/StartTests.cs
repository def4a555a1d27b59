/*
 * Checks that a started game is in world 1 and off the information screen, with the player's feet
 * within a pixel of row 13 and the timer below 400 after 61 frames.
 */
using Xunit;

namespace MarioSprint0.Tests
{
    public class StartTests
    {
        [Fact]
        public void LivesScreenThenLevelOneOneWithPlayerOnTheFloorAndTimeRunning()
        {
            Game1 game = Play.Start();
            Level level = Play.Level(game);
            Assert.False(Constant.isInformationScreen);
            Assert.Equal(1, HudData.World);
            Assert.True(level.Player.Position.Y + level.Player.Height >= 13 * Play.Tile - 1);
            Assert.True(level.Player.Position.Y + level.Player.Height <= 13 * Play.Tile + 1);
            int time = HudData.Time;
            Play.Frames(game, 61);
            Assert.True(HudData.Time < time);
            Assert.True(HudData.Time < 400);
        }
    }
}
