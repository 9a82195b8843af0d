/*
 * Returns the ParameterSyncResources.FabricationPartsUpdaterName string.
 */
namespace alleBex
{
    internal static class SharedHolder03
    {
        internal static string Get() => ParameterSyncResources.FabricationPartsUpdaterName;
    }
}
