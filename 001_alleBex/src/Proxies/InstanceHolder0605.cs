/*
 * Returns the ParameterUpdateEventName string from ParameterSyncResources as a plain string.
 */
namespace alleBex
{
    internal static class InstanceHolder0605
    {
        internal static string Get() => ParameterSyncResources.ParameterUpdateEventName;
    }
}
