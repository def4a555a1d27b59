namespace MarioSprint0
{
    /// <summary>
    /// How much of the game updates each frame, from everything to nothing.
    /// </summary>
    public enum PauseState
    {
        AllUpdate,                // pause state = 0 : everything updates
        MarioWithPhysicsUpdate,   // pause state = 1 : mario's input updates, mario's physics updates  
        MarioNoPhysicsUpdate,     // pause state = 2 : mario's input updates, mario's physics DOES NOT update (No sprinting in midair)
        PauseScreen,              // pause state = 3 : Pause screen, no update.
        /// <summary>
        /// The enumeration order fixes these numeric values, so new members go at the end.
        /// </summary>
        VictoryUpdate             // pause state = 4 : Not really a pause state amount of actions are limited
    };

}
