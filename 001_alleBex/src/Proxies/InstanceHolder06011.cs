/*
 * Returns the ACADVersionName1 string from RevitNameResources as a plain string.
 */
namespace alleBex
{
    internal static class InstanceHolder06011
    {
        internal static string Get() => RevitNameResources.ACADVersionName1;
    }
}
