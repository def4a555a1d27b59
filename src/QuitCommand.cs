/*
 * Command that ends the game by calling Exit on the Game1 it was built with.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

namespace MarioSprint0 {
    internal class QuitCommand : ICommand {
        Game1 game;

        public QuitCommand(Game1 game) {
            this.game = game;
        }

        public void Execute() {
            game.Exit();
        }
    }
}
