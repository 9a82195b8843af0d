/*
 * Returns the RevitNameResources.PartCutTypeName4 resource string without any change.
 */
namespace alleBex
{
    internal static class HolderFoxtrotTwo
    {
        internal static string Get() => RevitNameResources.PartCutTypeName4;
    }
}
