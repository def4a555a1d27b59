/*
 * Static hub that owns one keyboard and one gamepad controller and records added commands by their
 * ToString text. Because a HashSet is used, duplicates count once. Update polls each controller
 * and then clears the set, so a command added during polling is visible to ContainsCommand only
 * until that clear. Initialize must run first, since it creates both collections.
 */
using System;
using System.Collections.Generic;

namespace MarioSprint0
{
    public static class ControllerCommandHandler
    {

        private static HashSet<string> currentCommandList;
        private static List<IController> controllerList;

        public static void Initialize(Game1 game, Level level)
        {
            controllerList = new List<IController>();
            controllerList.Add(new KeyboardController(game, level));
            controllerList.Add(new GamepadController(game, level));
            currentCommandList = new HashSet<string>();
        }

        public static void Update()
        {
            foreach(IController controller in controllerList)
            {
                controller.Update();
            }
            currentCommandList.Clear();
        }

        public static void AddCommand(ICommand command)
        {
            if (command != null)
            {
                currentCommandList.Add(command.ToString());
            }
            
        }

        public static bool ContainsCommand(ICommand command)
        {
            return currentCommandList.Contains(command.ToString());
        }

    }
}
