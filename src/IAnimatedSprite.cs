/*
 * Contract for a sprite that reports its size, exposes a settable frame timer, advances through
 * Update and draws tinted, optionally rotated.
 */
using Microsoft.Xna.Framework;

namespace MarioSprint0
{
    public interface IAnimatedSprite
    {      
        int Width { get; }
        int Height { get; }
        int FrameUpdateTimer { get; set; }
        void Draw(Vector2 position, Color tintColor);
        void Draw(Vector2 position, Color tintColor, float drawAngle);
        void Update();
    }
}
