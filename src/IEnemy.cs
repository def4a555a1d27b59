/*
 * Enemy contract: a dynamic object with TakeDamage, Null and Reset added.
 */
namespace MarioSprint0
{
    public interface IEnemy : IDynamicObject
    {
        void TakeDamage();
        void Null();

        void Reset();
    }
}
