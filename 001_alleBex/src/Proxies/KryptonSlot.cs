/*
 * Returns the RefreshUpdaterInformation string from ParameterSyncResources.
 */
namespace alleBex
{
    internal static class KryptonSlot
    {
        internal static string Get() => ParameterSyncResources.RefreshUpdaterInformation;
    }
}
