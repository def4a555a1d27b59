/*
 * Resting flag state with zero vertical speed. StartMoving puts a new DescendingFlag on the flag,
 * and that state's constructor plays the flagpole sound.
 */
namespace MarioSprint0
{
    internal class StaticFlag : IFlagState
    {
        private Flag flag;

        public float YVelocity
        {
            get { return Constant.zeroCoord; }
        }

        public StaticFlag(Flag flag)
        {
            this.flag = flag;
        }

        public void StartMoving()
        {
            flag.state = new DescendingFlag(flag);
        }
    }
}
