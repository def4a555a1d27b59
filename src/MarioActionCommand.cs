/*
 * Input command that calls Action on the level's current player each time it runs.
 */
using System;

namespace MarioSprint0
{
    class MarioActionCommand : ICommand
    {
		private Level level;

		public MarioActionCommand(Level level)
		{
			this.level = level;
		}

        public void Execute()
        {
            level.Player.Action();
        }
    }
}
