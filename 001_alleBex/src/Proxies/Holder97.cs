/*
 * Returns the RevitNameResources.FabricationAncillaryUsageTypeName7 resource string without any
 * change.
 */
namespace alleBex
{
    internal static class Holder97
    {
        internal static string Get() => RevitNameResources.FabricationAncillaryUsageTypeName7;
    }
}
