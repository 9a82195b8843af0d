/*
 * Reads which multi-run action mode the configuration options hold.
 */
using alleBex.Core.Revit.MultiRun;

namespace alleBex
{
    internal static class Holder0923
    {
        internal static MultiRunActionModes Invoke(MultiRunConfigData options) => options.ActionMode;
    }
}
