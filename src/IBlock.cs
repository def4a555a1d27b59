/*
 * Block contract joining static and interactive object members with solidity, bumping and reset.
 */
namespace MarioSprint0
{
    public interface IBlock : IStaticObject, IInteractiveObject
    {
        bool Solid { get; }
        bool IsBumping { get; }
        void BumpBlock(bool isSmallMario);
        void ResetBlock();
    }
}
