namespace MarioSprint0
{
    /// <summary>
    /// Fireball thrown by fire Mario; it counts against Constant.FireballCount.
    /// </summary>
    public interface IFireball : IDynamicObject
    {
    }
}
