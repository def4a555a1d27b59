namespace MarioSprint0
{
    /// <summary>
    /// Blue fireball left by fire Mario dying underground; it keeps moving off camera.
    /// </summary>
    public interface IBlueFireball : IDynamicObject
    {
    }
}
