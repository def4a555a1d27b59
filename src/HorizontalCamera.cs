/*
 * Camera state that only scrolls right in the overworld, following the player once they pass
 * mid-screen.
 */
using Microsoft.Xna.Framework;

namespace MarioSprint0
{
    public class HorizontalCamera : ICameraState {
        private bool inDungeon = false;

        public HorizontalCamera() { }

        public void Update(IInteractiveObject player)
        {
            if (!inDungeon) {
                if (player.Position.X - Camera.XPosition > Camera.Width/2) {
                    Camera.XPosition = (int)player.Position.X - Camera.Width/2;
                }
            }
        }

        public void SetToDungeon()
        {
            // Puts the view's left edge 2 × 16 × Scale = 96 units (at Scale 3) left of the dungeon
            // location. It also locks scrolling until SetToOverworld is called.
            Camera.XPosition = (int)Constant.DungeonLocation.X - (int)(Constant.Scale*2*Constant.PixelWidth);
            Camera.YPosition = 0;
            inDungeon = true;
        }

        public void SetToOverworld()
        {
            inDungeon = false;
        }
    }
}
