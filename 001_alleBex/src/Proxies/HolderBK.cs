/*
 * Returns the RevitNameResources.LayerMappingName4 resource string without any change.
 */
namespace alleBex
{
    internal static class HolderBK
    {
        internal static string Get() => RevitNameResources.LayerMappingName4;
    }
}
