/*
 * Applies one step of friction and gravity to a dynamic object's velocity, leaving its position to
 * other code.
 */
using System;
using Microsoft.Xna.Framework;

namespace MarioSprint0
{
    class PhysicsEngine
    {
        // Mario's Physics
        const float friction = 0.6f;
        const float gravity = 0.9f;

        private PhysicsEngine()
        {
        }

        public static void ApplyPhysics(IDynamicObject obj)
        {
            float temp1 = obj.Velocity.X;
            float temp2 = obj.Velocity.Y;

            // Speeds under one friction step snap to zero rather than flip sign: 0.5 becomes 0,
            // while 2.0 becomes 1.4 and -2.0 becomes -1.4.
            if (Math.Abs(obj.Velocity.X) < friction)
            {
                temp1 = 0;
            }
            else
            {
                 if (obj.Velocity.X > 0) temp1 = obj.Velocity.X - friction;
                else temp1 = obj.Velocity.X + friction;
            }
            temp2 = obj.Velocity.Y + gravity;


            obj.Velocity = new Vector2(temp1, temp2);

        }
    }
}
