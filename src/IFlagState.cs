/*
 * Flag state exposing a read-only vertical velocity and a StartMoving trigger.
 */
namespace MarioSprint0
{
    public interface IFlagState
    {
        float YVelocity
        {
            get;
        }

        void StartMoving();

    }
}
