using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;

namespace MarioSprint0
{
    // Class for handling gamepad requests based on game commands implemeted in this class
    class GamepadController : IController
    {
        private List<Buttons> buttonList = new List<Buttons>();
        private Dictionary<Buttons, ICommand> commandMap = new Dictionary<Buttons, ICommand>();
        ICommand commandFromButton;
        ICommand setStandUpCommand, marioStopActionCommand, fireballCommand;
        GamePadState currentGamePadState;
        GamePadState oldGamePadState;

        // Constructor for this class
        public GamepadController(Game1 game, Level level)
        {
            CreateButtonList();
            CreateCommandMap(game, level);
            setStandUpCommand = new SetMarioStandUpCommand(level);
            marioStopActionCommand = new MarioStopActionCommand(level);
            fireballCommand = new FireballCommand(level);
        }

        // Handles the updating of controller button presses
        public void Update()
        {
            // Only player one's gamepad is read.
            currentGamePadState = GamePad.GetState(PlayerIndex.One);

            // Loops through the command map and executes commands based on what is currently held to the commandMap dictionary
            foreach (Buttons button in buttonList)
            {
                // Commands are issued for each mapped button held this update, in the order of
                // buttonList, not in the order they were pressed.
                if ((currentGamePadState.IsButtonDown(button)) && (commandMap.ContainsKey(button)))
                {
                    commandFromButton = commandMap[button];
                    HandleCommand(button, commandFromButton);
                }
            }

            if (StopMarioCrouch())
            {
                setStandUpCommand.Execute();
            }

            if (StopAction())
            {
                marioStopActionCommand.Execute();
            }
            // The previous state must be saved after the release checks; the pressed and released
            // tests compare against it.
            oldGamePadState = currentGamePadState;
        }

        // Creates the list of controller buttons
        private void CreateButtonList()
        {
            buttonList.Add(Buttons.A);
            buttonList.Add(Buttons.B);
            buttonList.Add(Buttons.Back);
            buttonList.Add(Buttons.BigButton);
            buttonList.Add(Buttons.DPadDown);
            buttonList.Add(Buttons.DPadLeft);
            buttonList.Add(Buttons.DPadRight);
            buttonList.Add(Buttons.DPadUp);
            buttonList.Add(Buttons.LeftShoulder);
            buttonList.Add(Buttons.LeftStick);
            buttonList.Add(Buttons.LeftThumbstickDown);
            buttonList.Add(Buttons.LeftThumbstickLeft);
            buttonList.Add(Buttons.LeftThumbstickRight);
            buttonList.Add(Buttons.LeftThumbstickUp);
            buttonList.Add(Buttons.LeftTrigger);
            buttonList.Add(Buttons.RightShoulder);
            buttonList.Add(Buttons.RightStick);
            buttonList.Add(Buttons.RightThumbstickDown);
            buttonList.Add(Buttons.RightThumbstickLeft);
            buttonList.Add(Buttons.RightThumbstickRight);
            buttonList.Add(Buttons.RightThumbstickUp);
            buttonList.Add(Buttons.RightTrigger);
            buttonList.Add(Buttons.Start);
            buttonList.Add(Buttons.X);
            buttonList.Add(Buttons.Y);
        }

        // Creates the command map, a hashmap of ICommand objects
        public void CreateCommandMap(Game1 game, Level level)
        {
            commandMap.Add(Buttons.A, new SetJumpingMarioCommand(level));
            commandMap.Add(Buttons.X, new SetCrouchingMarioCommand(level));
            commandMap.Add(Buttons.LeftThumbstickLeft, new SetMarioLeftCommand(level));
            commandMap.Add(Buttons.LeftThumbstickRight, new SetMarioRightCommand(level));
            commandMap.Add(Buttons.RightTrigger, new MarioActionCommand(level));
            commandMap.Add(Buttons.Start, new PauseCommand());
            commandMap.Add(Buttons.Back, new QuitCommand(game));
        }

        // Given a request key, execute the command chosen and add it to the ControllerCommandHandler object
        private void HandleCommand(Buttons button, ICommand commandFromKey)
        {
            // A command already registered with ControllerCommandHandler is not run again, so
            // holding a button does not repeat a one-shot command.
            if (!ControllerCommandHandler.ContainsCommand(commandFromKey))
            {
                // Pause runs only on the update a button goes down and is never added to the
                // handler, so holding Start toggles it once per press.
                if (button == Buttons.Start)
                    HandlePauseScreen(button, commandFromKey);
                else if (button == Buttons.RightTrigger && LevelPauseState.currentPauseState != 3)
                    HandleFireball(commandFromKey);
                else
                {
                    // While the pause state is 3 only Back, the quit button, still runs; other
                    // mapped buttons, the right trigger too, are ignored.
                    if (LevelPauseState.currentPauseState != 3 || button == Buttons.Back)
                    {
                        commandFromKey.Execute();
                        ControllerCommandHandler.AddCommand(commandFromKey);
                    }
                }
            }
        }


        // Checks to see if a button was released
        private bool WasButtonReleased(Buttons button)
        {
            return (oldGamePadState.IsButtonDown(button) && (currentGamePadState.IsButtonUp(button)));
        }

        // Checks to see if a button was pressed
        private bool WasButtonPressed(Buttons button)
        {
            return (oldGamePadState.IsButtonUp(button) && (currentGamePadState.IsButtonDown(button)));
        }

        // Executes a command to stand Mario up, this is in the gamepad controller class because 
        // we want to only execute the command when a controller button is released
        private bool StopMarioCrouch()
        {
            return WasButtonReleased(Buttons.X) && !currentGamePadState.IsButtonDown(Buttons.X);
        }

        // Executes a command to stop Mario's actions (hotkeys), this is in the gamepad controller class because 
        // we want to only execute the command when a controller button is released
        private bool StopAction()
        {
            return WasButtonReleased(Buttons.RightTrigger) && !currentGamePadState.IsButtonDown(Buttons.RightTrigger);
        }

        private void HandlePauseScreen(Buttons button, ICommand pauseCommand)
        {
            if (WasButtonPressed(button))
                pauseCommand.Execute();
        }

        /// <summary>
        /// The speed-up action runs on every held update, but a fireball is thrown only on the
        /// update the trigger goes down.
        /// </summary>
        private void HandleFireball(ICommand commandFromKey)
        {
            commandFromKey.Execute();
            if (WasButtonPressed(Buttons.RightTrigger))
                fireballCommand.Execute();
        }
    }
}
