/*
 * Returns the AssemblyDetailViewOrientationName2 string from RevitNameResources, unchanged.
 */
namespace alleBex
{
    internal static class SentinelHolder077
    {
        internal static string Get() => RevitNameResources.AssemblyDetailViewOrientationName2;
    }
}
