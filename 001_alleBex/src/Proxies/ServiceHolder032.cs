/*
 * Returns the MacroFailedPrefix text from ParameterSyncResources, unchanged.
 */
namespace alleBex
{
    internal static class ServiceHolder032
    {
        internal static string Call() => ParameterSyncResources.MacroFailedPrefix;
    }
}
