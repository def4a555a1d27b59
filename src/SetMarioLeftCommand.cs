/*
 * Command that calls Left on whichever player the level holds when Execute runs.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

namespace MarioSprint0 {
    internal class SetMarioLeftCommand : ICommand {
        Level level;

        public SetMarioLeftCommand(Level level) {
            this.level = level;
        }

        public void Execute() {
            level.Player.Left();
        }
    }
}
