/*
 * Returns a localized fabrication part compare type name from the resources.
 */
namespace alleBex
{
    internal static class InstanceHolder1224
    {
        internal static string Get() => RevitNameResources.FabricationPartCompareTypeName4;
    }
}
