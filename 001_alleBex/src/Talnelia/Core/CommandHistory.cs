using alleBex;

namespace Talnelia.Core
{
    /// <summary>
    /// The record of the commands run in this session: each run is written to the session's log.
    /// </summary>
    internal static class CommandHistory
    {
        /// <summary>
        /// Records a run of the named command (for example "Hash utility: Refresh project");
        /// important runs at the info level, others at the debug level.
        /// </summary>
        internal static void Register(string commandName, bool important)
        {
            if (important)
            {
                Logger2.Instance?.LogInfo(commandName);
            }
            else
            {
                Logger2.Instance?.LogDebug(commandName);
            }
        }
    }
}
