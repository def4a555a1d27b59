/*
 * Names the four sides on which one object can hit another.
 */
using Microsoft.Xna.Framework;

namespace MarioSprint0
{
    public enum CollisionSide
    {
        Left,
        Right,
        Top,
        Bottom,
    }
}
