/*
 * Single shared queue that collects overlapping pairs during a frame and resolves them largest
 * overlap area first. MakeCollisions is called per candidate pair and keeps only pairs whose boxes
 * overlap. ResolveCollisions runs every queued Collision in order and then starts a fresh empty
 * list, so pairs must be queued before the resolve call of the same frame.
 */
using System.Collections.Generic;
using System.Linq;

namespace MarioSprint0 {
    class CollisionEngine {
        private static CollisionEngine instance;
        private List<Collision> collisionStack;

        private CollisionEngine() {
            collisionStack = new List<Collision>();
        }

        public void MakeCollisions(IDynamicObject obj1, IInteractiveObject obj2) {
            if (Intersecting(obj1, obj2)) {
                InsertionSort(new Collision(obj1, obj2));
            }
        }

        public void ResolveCollisions() {
            for (int i = 0; i < collisionStack.Count; i++) {
                collisionStack.ElementAt(i).Resolve();
            }

            collisionStack = new List<Collision>();
        }

        /// <summary>
        /// Puts the new collision in its place by halving the search range; the list goes from
        /// biggest overlap to smallest.
        /// </summary>
        private void InsertionSort(Collision c) {
            // Binary search for the first slot whose priority is not greater than c's, which keeps
            // the list in descending order, with a new item placed before equal ones. Example:
            // priorities [9,4,1] and new 4 give mid 1, 4<4 false so right=1, then mid 0, 4<9 so
            // left=1. The item is inserted at 1, giving [9,4,4,1].
            int left = 0;
            int mid = collisionStack.Count/2;
            int right = collisionStack.Count;

            while(left != right) {
                if(c.priority < collisionStack.ElementAt(mid).priority) {
                    left = mid + 1;
                }else {
                    right = mid;
                }
                mid = (right + left) / 2;
            }
            collisionStack.Insert(mid, c);
        }

        public static CollisionEngine GetInstance() {
            if (instance == null) {
                instance = new CollisionEngine();
            }
            return instance;
        }

        private static bool Intersecting(IInteractiveObject obj1, IInteractiveObject obj2) {
            if (obj1.Position.X + obj1.Width > obj2.Position.X
                && obj1.Position.X < obj2.Position.X + obj2.Width) {
                if (obj1.Position.Y + obj1.Height > obj2.Position.Y &&
                    obj1.Position.Y < obj2.Position.Y + obj2.Height) {
                    return true;
                }
            }
            return false;
        }
    }
}
