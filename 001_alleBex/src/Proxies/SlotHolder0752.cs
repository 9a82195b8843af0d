/*
 * Assigns the given updater to the static ParameterUpdaterApp.CarryOverPropertyUpdater; the method
 * returns nothing.
 */
namespace alleBex
{
    internal static class SlotHolder0752
    {
        internal static void Get(ExecutionFailureUpdater updater) => ParameterUpdaterApp.CarryOverPropertyUpdater = updater;
    }
}
