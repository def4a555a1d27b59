/*
 * Camera strategy that follows a player and switches dungeon or overworld mode.
 */
namespace MarioSprint0
{
    public interface ICameraState
    {
        void Update(IInteractiveObject player);
        void SetToDungeon();
        void SetToOverworld();
    }
}
