/*
 * Contract with one parameterless method, ChangeToLeft, and nothing else declared.
 */
namespace MarioSprint0
{
    public interface IDownFlagpole
    {
        void ChangeToLeft();
    }
}
