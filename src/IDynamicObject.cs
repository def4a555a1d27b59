/*
 * Interactive object that also has a settable velocity and reacts to collisions, given the side
 * hit.
 */
using Microsoft.Xna.Framework;

namespace MarioSprint0
{
    public interface IDynamicObject: IInteractiveObject
    {
        Vector2 Velocity { get; set;}
        void CollideWith(IInteractiveObject obj, CollisionSide side);
    }
}
