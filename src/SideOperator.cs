/*
 * Extension method that gives the mirrored side for the second object in a collision: Left and
 * Right swap, and Top and Bottom swap. Any other value writes an error message to standard error
 * and is returned unchanged.
 */
using System;

namespace MarioSprint0 {
    public static class SideOperator {

        public static CollisionSide GetOppositeSide(this CollisionSide side) {
            if (side == CollisionSide.Left) {
                return CollisionSide.Right;
            } else if (side == CollisionSide.Right) {
                return CollisionSide.Left;
            } else if (side == CollisionSide.Top) {
                return CollisionSide.Bottom;
            } else if (side == CollisionSide.Bottom) {
                return CollisionSide.Top;
            } else {
                Console.Error.Write("Something went wrong in determining opposite side of collision");
                return side;
            }
        }
    }
}
