/*
 * Returns a localized fabrication ancillary usage type name from the resources.
 */
namespace alleBex
{
    internal static class InstanceHolder12112
    {
        internal static string Get() => RevitNameResources.FabricationAncillaryUsageTypeName3;
    }
}
