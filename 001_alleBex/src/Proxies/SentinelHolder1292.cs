/*
 * Returns the AddRemoveSpoolElementsUpdater instance held statically by SpoolManagerBase.
 */
namespace alleBex
{
    internal static class SentinelHolder1292
    {
        internal static ExecutionFailureUpdater Get() => SpoolManagerBase.AddRemoveSpoolElementsUpdater;
    }
}
