/*
 * Stores the given command in the static ParameterSyncConfiguration.OpeningCommand, where later
 * readers of that property find it.
 */
using alleBex.Core.Revit.ParameterSync.Forms;

namespace alleBex
{
    internal static class CommandContext
    {
        internal static void Invoke(ExternalCommandBase command) => ParameterSyncConfiguration.OpeningCommand = command;
    }
}
