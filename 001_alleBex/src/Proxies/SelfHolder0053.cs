/*
 * Sets the action mode carried by the given multi-run options.
 */
using alleBex.Core.Revit.MultiRun;

namespace alleBex
{
    internal static class SelfHolder0053
    {
        internal static void Invoke(MultiRunConfigData options, MultiRunActionModes actionMode) => options.ActionMode = actionMode;
    }
}
