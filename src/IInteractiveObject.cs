/*
 * Base contract for game objects: a settable position, a size, and parameterless Draw and Update.
 */
using Microsoft.Xna.Framework;

namespace MarioSprint0
{
    public interface IInteractiveObject
    {
        Vector2 Position { get; set; }
        int Width { get; }
        int Height { get;  }

        void Draw();
        void Update();
    }
}
