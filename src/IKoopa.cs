/*
 * Enemy contract adding only a read-only isShell flag.
 */
namespace MarioSprint0
{
    interface IKoopa : IEnemy
    {
        bool isShell { get; }
    }
}
