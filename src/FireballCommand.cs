/*
 * Input command that asks the level's current player to throw a fireball; level.Player is read
 * each time Execute runs.
 */
namespace MarioSprint0
{
    class FireballCommand : ICommand
    {
        private Level level;

        public FireballCommand(Level level)
        {
            this.level = level;
        }

        public void Execute()
        {
            level.Player.Fireball();
        }
    }
}
