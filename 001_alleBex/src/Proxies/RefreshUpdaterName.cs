/*
 * Returns the ParameterSyncResources text RefreshUpdaterName on each call.
 */
namespace alleBex
{
    internal static class RefreshUpdaterName
    {
        internal static string Get() => ParameterSyncResources.RefreshUpdaterName;
    }
}
