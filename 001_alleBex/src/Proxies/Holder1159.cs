/*
 * Returns the RevitNameResources.FabricationPartCompareTypeName14 display string to callers.
 */
namespace alleBex
{
    internal static class Holder1159
    {
        internal static string Get() => RevitNameResources.FabricationPartCompareTypeName14;
    }
}
