/*
 * Input command that calls StopAction on the level's current player, read from the level each time
 * it runs.
 */
namespace MarioSprint0
{
    class MarioStopActionCommand : ICommand
    {
        private Level level;

        public MarioStopActionCommand(Level level)
        {
            this.level = level;
        }

        public void Execute()
        {
            level.Player.StopAction();
        }
    }
}
