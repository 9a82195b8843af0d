/*
 * Returns the updater held in ParameterUpdaterApp.CarryOverPropertyUpdater to callers.
 */
namespace alleBex
{
    internal static class Holder1154
    {
        internal static ExecutionFailureUpdater Get() => ParameterUpdaterApp.CarryOverPropertyUpdater;
    }
}
