/*
 * Player contract extending the dynamic-object members with movement, posture, power and damage
 * changes, death, flagpole and pipe setup, fireballs, tinting, decorator removal and a small-size
 * query.
 */
using Microsoft.Xna.Framework;

namespace MarioSprint0
{
    public interface IMario : IDynamicObject
    {   
        void TakeDamage();
        void PowerUp();
        void Jump();
        void Idle();
        void Stand();
        void Crouch();
        void Reset();
        void Right();
        void Left();
        void MakeDead();
        void Flagpole();

        void RemoveDecorator(IMario decoratedMario);

        void SetTintColor(Color newTintColor);

        void Action();

        void StopAction();

        bool IsSmall();

        void SetupPipeMario();

        void Fireball();

        void ForceRightState();
    }
}
