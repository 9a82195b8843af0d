/*
 * Returns the parameter sync resource text kept as UpdaterFailureMessageFormat.
 */
namespace alleBex
{
    internal static class SingletonHolder0966
    {
        internal static string Get() => ParameterSyncResources.UpdaterFailureMessageFormat;
    }
}
