/*
 * Returns the LayerMappingName5 string from the static RevitNameResources class.
 */
namespace alleBex
{
    internal static class SelfInstanceHolder103
    {
        internal static string Get() => RevitNameResources.LayerMappingName5;
    }
}
