using System.Collections.Generic;

namespace alleBex
{
    /// <summary>
    /// The toolbar buttons added to the add-in's grids, by name; a button registered again under
    /// the same name replaces the earlier one.
    /// </summary>
    internal sealed class ToolbarCommandRegistry
    {
        private readonly Dictionary<string, ToolbarCommand> commands = new Dictionary<string, ToolbarCommand>();

        public static ToolbarCommandRegistry Instance { get; } = new ToolbarCommandRegistry();

        public IEnumerable<ToolbarCommand> Commands => commands.Values;

        public void Register(ToolbarCommand command)
        {
            commands[command.Name] = command;
        }
    }
}
