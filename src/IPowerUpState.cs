/*
 * State contract for a power-up: updates, draws at a position, turns either way and reports size.
 */
using Microsoft.Xna.Framework;

namespace MarioSprint0
{
    public interface IPowerUpState
    {
        void Update();
        void Draw(Vector2 position);
        void TurnRight();
        void TurnLeft();
        int Width { get; }
        int Height { get; }
    }
}
