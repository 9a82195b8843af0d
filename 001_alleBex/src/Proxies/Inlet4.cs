/*
 * Returns the NavisworksParametersName3 string from RevitNameResources.
 */
namespace alleBex
{
    internal static class Inlet4
    {
        internal static string Get() => RevitNameResources.NavisworksParametersName3;
    }
}
