namespace MarioSprint0
{
    /// <summary>
    /// Object that stays in place; it takes part in collisions but gets no physics.
    /// </summary>
    public interface IStaticObject : IInteractiveObject
    {
    }
}
