/*
 * Command that makes the level's player jump, reading level.Player at the moment Execute runs.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

namespace MarioSprint0 {
    internal class SetJumpingMarioCommand : ICommand {
        Level level;

        public SetJumpingMarioCommand(Level level) {
            this.level = level;
        }

        public void Execute() {
            level.Player.Jump();
        }
    }
}
