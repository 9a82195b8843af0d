/*
 * Returns the NavisworksParametersName1 string from RevitNameResources.
 */
namespace alleBex
{
    internal static class SelfHolder1173
    {
        internal static string Get() => RevitNameResources.NavisworksParametersName1;
    }
}
