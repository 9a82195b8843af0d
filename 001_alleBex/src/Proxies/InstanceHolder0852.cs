/*
 * Returns the UpdaterFailureTitle string from ParameterSyncResources as a plain string.
 */
namespace alleBex
{
    internal static class InstanceHolder0852
    {
        internal static string Get() => ParameterSyncResources.UpdaterFailureTitle;
    }
}
