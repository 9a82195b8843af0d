/*
 * Returns the NavisworksParametersName2 string from RevitNameResources as a plain string.
 */
namespace alleBex
{
    internal static class InstanceHolder0786
    {
        internal static string Get() => RevitNameResources.NavisworksParametersName2;
    }
}
