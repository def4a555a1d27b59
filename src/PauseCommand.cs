namespace MarioSprint0
{
    class PauseCommand : ICommand
    {
        public PauseCommand() { }
        
        /// <summary>
        /// Pause handling is flipped first, then the new currentPauseState is read: 3 pauses the
        /// music, and any other value resumes it.
        /// </summary>
        public void Execute() {
            LevelPauseState.SetPauseScreen();
            if (LevelPauseState.currentPauseState == 3)
                SoundFactory.PauseMusic();
            else 
                SoundFactory.ResumeMusic();
        }
    }
}
