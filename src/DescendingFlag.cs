/*
 * Flag state that reports a fixed downward speed of 6 per frame, which Flag.Update applies.
 * Creating it plays the flagpole sound. StartMoving only puts this same state back on the flag.
 */
namespace MarioSprint0
{
    internal class DescendingFlag : IFlagState
    {
        private Flag flag;

        public float YVelocity
        {
            get { return 6; }
        }

        public DescendingFlag(Flag flag)
        {
            this.flag = flag;
            SoundFactory.PlayFlagpoleSound();
        }
        public void StartMoving()
        {
            flag.state = this;
        }
    }
}
