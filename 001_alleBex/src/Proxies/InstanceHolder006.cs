/*
 * Asks an ExecutionFailureUpdater for its updater name and returns that name.
 */
namespace alleBex
{
    internal static class InstanceHolder006
    {
        internal static string Invoke(ExecutionFailureUpdater updater) => updater.GetUpdaterName();
    }
}
