/*
 * Builds a new parameter sync configuration around a freshly created macro execution command on
 * each call.
 */
using alleBex.Core.Revit.ParameterSync.Forms;

namespace alleBex
{
    internal static class SingletonHolder1036
    {
        internal static ParameterSyncConfiguration Invoke() => new ParameterSyncConfiguration(new MacroExecutionCommand());
    }
}
