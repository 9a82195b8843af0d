/*
 * Returns the static execution failure updater held by the add-in application.
 */
namespace alleBex
{
    internal static class InstanceHolder1282
    {
        internal static ExecutionFailureUpdater Call() => AddinApplication.HashGeneratorUpdater;
    }
}
