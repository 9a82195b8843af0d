/*
 * Returns the ACADVersionName2 text from RevitNameResources, read on each call.
 */
namespace alleBex
{
    internal static class InstanceHolder453
    {
        internal static string Get() => RevitNameResources.ACADVersionName2;
    }
}
