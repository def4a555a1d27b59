/*
 * Controller contract with a single parameterless Update method to call.
 */
namespace MarioSprint0
{
    public interface IController
    {
        void Update();

    }

}
