/*
 * Level state that loads, advances to the next level, and draws backgrounds and castle.
 */
using Microsoft.Xna.Framework.Graphics;

namespace MarioSprint0
{
    public interface ILevelState
    {
        void Draw(SpriteBatch spriteBatch, Texture2D background1, Texture2D background2, Texture2D castle);

        void Load();
        void NextLevel();
    }
}
