/*
 * Reads the updater name format string from the parameter sync resources.
 */
namespace alleBex
{
    internal static class InstanceHolder0973
    {
        internal static string Call() => ParameterSyncResources.UpdaterNameFormat;
    }
}
