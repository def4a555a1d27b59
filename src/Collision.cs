/*
 * Holds one pair of overlapping objects and works out how much and from which side they overlap.
 * priority is the overlap area, recomputed from the current positions on every read, which is what
 * CollisionEngine sorts on. Resolve rechecks the overlap when its turn comes, so a pair that no
 * longer overlaps gets no callback. Otherwise the first object is told the contact side, and the
 * other object, if it is also dynamic, is told the opposite side.
 */
using Microsoft.Xna.Framework;
using System;

namespace MarioSprint0 {
    /// <summary>
    /// Used to organize objects into levels of priority, making Mario function more effectively in certain
    /// scenarios by resolving a main collision first.
    /// </summary>
    class Collision {
        //priority number to determine the order of objects to be collided with.
        public int priority { get { return GetIntersectArea(); } }

        IDynamicObject firstObject;
        IInteractiveObject otherObject;

        public Collision(IDynamicObject obj1, IInteractiveObject obj2) {
            firstObject = obj1;
            otherObject = obj2;
        }

        public void Resolve() {
            if (Intersecting()) {
                firstObject.CollideWith(otherObject, GetContactSide());

                if(otherObject is IDynamicObject) {
                    (otherObject as IDynamicObject).CollideWith(firstObject, GetContactSide().GetOppositeSide());
                }
            }
        }

        //Get the intersection area to create the priority variable.
        private int GetIntersectArea() {
                // Each term is the gap between one box's far edge and the other's near edge, and
                // the smaller term per axis is the overlap depth. Example: first at X 0, width 48,
                // and other at X 40, width 48, give |48-40| = 8 and |88-0| = 88, so the X depth is
                // 8.
                if (Intersecting()) {
                    int XOverlap1 = Math.Abs((int)firstObject.Position.X + firstObject.Width - (int)otherObject.Position.X);
                    int XOverlap2 = Math.Abs((int)otherObject.Position.X + otherObject.Width - (int)firstObject.Position.X);

                    int YOverlap1 = Math.Abs((int)firstObject.Position.Y + firstObject.Height - (int)otherObject.Position.Y);
                    int YOverlap2 = Math.Abs((int)otherObject.Position.Y + otherObject.Height - (int)firstObject.Position.Y);
                    return Math.Min(YOverlap1, YOverlap2) * Math.Min(XOverlap1, XOverlap2);
                }
            return 0;
        }
        
        private CollisionSide GetContactSide() {
            int XOverlap = 0;
            int YOverlap = 0;

            int Temp1 = Math.Abs((int)firstObject.Position.X + firstObject.Width - (int)otherObject.Position.X);
            int Temp2 = Math.Abs((int)otherObject.Position.X + otherObject.Width - (int)firstObject.Position.X);
            XOverlap = Math.Min(Temp1, Temp2);

            int Temp3 = Math.Abs((int)firstObject.Position.Y + firstObject.Height - (int)otherObject.Position.Y);
            int Temp4 = Math.Abs((int)otherObject.Position.Y + otherObject.Height - (int)firstObject.Position.Y);
            YOverlap = Math.Min(Temp3, Temp4);

            // The axis with the smaller overlap is taken as the contact axis. If XOverlap >
            // YOverlap the contact is vertical: Top when the first object's bottom edge makes the
            // smaller overlap (Temp3), else Bottom. Equal overlaps fall to the horizontal branch:
            // Left when Temp1 is the smaller, else Right.
            if (XOverlap > YOverlap) {
                if (YOverlap == Temp3) {
                    return CollisionSide.Top;
                }
                else {
                    return CollisionSide.Bottom;
                }
            } else {
                if(XOverlap == Temp1) {
                    return CollisionSide.Left;
                }
                else {
                    return CollisionSide.Right;
                }
            }
        }

        private bool Intersecting() {
            // Strict comparisons, so boxes that only share an edge do not count as intersecting.
            if(firstObject.Position.X + firstObject.Width > otherObject.Position.X
                && firstObject.Position.X < otherObject.Position.X + otherObject.Width) {
                if(firstObject.Position.Y + firstObject.Height > otherObject.Position.Y &&
                    firstObject.Position.Y < otherObject.Position.Y + otherObject.Height) {
                    return true;
                }
            }
            return false;
        }
    }
}
