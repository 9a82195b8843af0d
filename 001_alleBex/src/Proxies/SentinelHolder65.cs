/*
 * Returns the ViewTypeName19 string from RevitNameResources, unchanged.
 */
namespace alleBex
{
    internal static class SentinelHolder65
    {
        internal static string Get() => RevitNameResources.ViewTypeName19;
    }
}
