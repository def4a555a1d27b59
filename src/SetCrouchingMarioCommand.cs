/*
 * Command that tells the level's player to crouch. level.Player is read each time Execute runs.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

namespace MarioSprint0 {
    internal class SetCrouchingMarioCommand : ICommand {
        Level level;

        public SetCrouchingMarioCommand(Level level) {
            this.level = level;
        }

        public void Execute() {
            level.Player.Crouch();
        }
    }
}
