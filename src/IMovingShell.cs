/*
 * Internal contract exposing only a read-only JumpCombo named Combo.
 */
namespace MarioSprint0
{
    interface IMovingShell
    {
        JumpCombo Combo 
        {
            get;
        }
    }
}
