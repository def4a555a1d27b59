namespace MarioSprint0
{
    /// <summary>
    /// Maps an input to standing the player back up.
    /// </summary>
    class SetMarioStandUpCommand : ICommand
    {
        private Level level;

        public SetMarioStandUpCommand(Level level)
        {
            this.level = level;
        }

        public void Execute()
        {
            level.Player.Stand();
        }
    }
}
