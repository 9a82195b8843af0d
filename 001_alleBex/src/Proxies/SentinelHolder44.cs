/*
 * Returns the HashGeneratorUpdater instance held statically by AddinApplication.
 */
namespace alleBex
{
    internal static class SentinelHolder44
    {
        internal static ExecutionFailureUpdater Call() => AddinApplication.HashGeneratorUpdater;
    }
}
