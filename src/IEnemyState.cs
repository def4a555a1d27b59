/*
 * State contract for an enemy: draws at a given position, updates, turns either way, takes damage,
 * resets and reports its size.
 */
using Microsoft.Xna.Framework;

namespace MarioSprint0
{
    public interface IEnemyState
    {
        void Draw(Vector2 position);
        void Update();
        void TurnLeft();
        void TurnRight();
        void TakeDamage();
        void Null();

        void Reset();
        int Width { get; }
        int Height { get; }
    }
}
