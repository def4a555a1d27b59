/*
 * Command contract whose single Execute method performs the command's action.
 */
namespace MarioSprint0
{
            public interface ICommand
            {
                void Execute();
            }

}
