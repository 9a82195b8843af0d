/*
 * Returns the ExecutionFailureUpdater held in AddinApplication.HashGeneratorUpdater.
 */
namespace alleBex
{
    internal static class InstanceHolder0767
    {
        internal static ExecutionFailureUpdater Call() => AddinApplication.HashGeneratorUpdater;
    }
}
