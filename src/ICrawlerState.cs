/*
 * Internal state contract for a crawler: draws at a position, updates, takes damage, resets,
 * reports size.
 */
using Microsoft.Xna.Framework;

namespace MarioSprint0
{
    interface ICrawlerState
    {
        void Draw(Vector2 position);
        void Update();
        void TakeDamage();
        void Null();

        void Reset();
        int Width { get; }
        int Height { get; }
    }
}
