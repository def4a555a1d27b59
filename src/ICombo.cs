/*
 * Running combo: increment it, read its score, then end it.
 */
namespace MarioSprint0
{
    public interface ICombo
    {
        void IncrementCombo();
        int GetComboScore();

        void EndCombo();
    }
}
