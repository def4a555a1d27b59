using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;

namespace MarioSprint0
{
    class KeyboardController : IController
    {
        // Code for key Command Map
        private Dictionary<Keys, ICommand> commandMap = new Dictionary<Keys, ICommand>();
        private ICommand commandFromKey, setStandUpCommand, marioStopActionCommand, fireballCommand;
        KeyboardState currentKeyboardState;
        KeyboardState oldKeyboardState;

        public KeyboardController(Game1 game, Level level)
        {
            CreateCommandMap(game, level);
            setStandUpCommand = new SetMarioStandUpCommand(level);
            marioStopActionCommand = new MarioStopActionCommand(level);
            fireballCommand = new FireballCommand(level);
        }

        public void Update()
        {
            currentKeyboardState = Keyboard.GetState();

            // Loops through the keys of Mario Sprint and executes commands based on what is currently held to the commandMap dictionary
            foreach (Keys key in currentKeyboardState.GetPressedKeys())
            {
                // Keys with no mapping are ignored; several mapped keys held at once each issue
                // their own command.
                if (commandMap.ContainsKey(key))
                {
                    commandFromKey = commandMap[key];
                    HandleCommand(key, commandFromKey);
                }
            }

            if (StopMarioCrouch())
            {
                setStandUpCommand.Execute();
            }

            if(StopAction())
            {
                marioStopActionCommand.Execute();
            }
            oldKeyboardState = currentKeyboardState;
        }

        // Implementing all of the wanted buttons to go in the commandMap Dictionary
        private void CreateCommandMap(Game1 game, Level level)
        {
            // Arrow keys and WASD share the same commands, but each key gets its own instance, so
            // each one passes the handler's duplicate check separately.
            commandMap.Add(Keys.Up, new SetJumpingMarioCommand(level));
            commandMap.Add(Keys.W, new SetJumpingMarioCommand(level));
            commandMap.Add(Keys.Down, new SetCrouchingMarioCommand(level));
            commandMap.Add(Keys.S, new SetCrouchingMarioCommand(level));
            commandMap.Add(Keys.Left, new SetMarioLeftCommand(level));
            commandMap.Add(Keys.A, new SetMarioLeftCommand(level));
            commandMap.Add(Keys.Right, new SetMarioRightCommand(level));
            commandMap.Add(Keys.D, new SetMarioRightCommand(level));
            commandMap.Add(Keys.OemPeriod, new MarioActionCommand(level));
            commandMap.Add(Keys.Enter, new PauseCommand());
            commandMap.Add(Keys.Q, new QuitCommand(game));
        }

        // Given a request key, execute the command chosen and add it to the ControllerCommandHandler object
        private void HandleCommand(Keys key, ICommand commandFromKeys)
        {
            if (!ControllerCommandHandler.ContainsCommand(commandFromKeys))
            {
                if (key == Keys.Enter)
                    HandlePauseScreen(key, commandFromKeys);
                else if (key == Keys.OemPeriod && LevelPauseState.currentPauseState != 3)
                    HandleFireball(commandFromKeys);
                else
                {
                    if (LevelPauseState.currentPauseState != 3 || key == Keys.Q)
                    {
                        commandFromKeys.Execute();
                        ControllerCommandHandler.AddCommand(commandFromKeys);
                    }
                }
            }
        }

        // Checks to see if a key was released
        private bool WasKeyReleased(Keys key)
        {
            return (oldKeyboardState.IsKeyDown(key) && (currentKeyboardState.IsKeyUp(key)));
        }

        // Checks to see if a key was pressed
        private bool WasKeyPressed(Keys key)
        {
            return (oldKeyboardState.IsKeyUp(key) && (currentKeyboardState.IsKeyDown(key)));
        }

        // Executes a command to stand Mario up, this is in the keyboard controller class because 
        // we want to only execute the command when a keyboard key is released
        private bool StopMarioCrouch()
        {
            // Mario stands only after both crouch keys are up, so letting go of one while still
            // holding the other keeps him crouched.
            return (WasKeyReleased(Keys.S) || WasKeyReleased(Keys.Down)) && (!currentKeyboardState.IsKeyDown(Keys.S) && !currentKeyboardState.IsKeyDown(Keys.Down));
        }

        // Executes a command to stop Mario's actions (hotkeys), this is in the keyboard controller class because 
        // we want to only execute the command when a keyboard key is released
        private bool StopAction()
        {
            return WasKeyReleased(Keys.OemPeriod) && !currentKeyboardState.IsKeyDown(Keys.OemPeriod);
        }

        private void HandlePauseScreen(Keys key, ICommand pauseCommand)
        {
            if (WasKeyPressed(key))
                pauseCommand.Execute();
        }

        private void HandleFireball(ICommand commandFromKeys)
        {
            commandFromKeys.Execute();
            if (WasKeyPressed(Keys.OemPeriod))
                fireballCommand.Execute();
        }
    }
}
