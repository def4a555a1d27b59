/*
 * Scrolls the camera up so the player stays at least a third of the camera height below its top;
 * the mode switches do nothing.
 */
namespace MarioSprint0
{
    public class VerticalCamera : ICameraState
    {
        public void Update(IInteractiveObject player)
        {
            if (player != null)
            {
                // Only ever lowers YPosition: e.g. height 480, camera 200, player 300 gives 100 <
                // 160, so the camera becomes 140.
                if (player.Position.Y - Camera.YPosition < Camera.Height / 3)
                {
                    Camera.YPosition = (int)player.Position.Y - Camera.Height / 3;
                }
            }
        }
        public void SetToDungeon()
        {
        }

        public void SetToOverworld()
        {
        }
    }
}
