/*
 * Counts enemies hit in a row and scores 200 points per count. For example, hits one, two and
 * three score 200, 400 and 600. EndCombo sets the count back to zero.
 */
namespace MarioSprint0
{
    // Combo tracker for mario when bumping multiple enemies
    internal class JumpCombo : ICombo
    {
        private int comboCount;

        public JumpCombo()
        {
            comboCount = Constant.zeroCoord;
        }

        public void IncrementCombo()
        {
            comboCount++;
        }

        public int GetComboScore()
        {
            return 200 * comboCount;
        }

        public void EndCombo()
        {
            comboCount = Constant.zeroCoord;
        }
    }
}
