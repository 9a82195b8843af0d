/*
 * Returns the ACADVersionName4 string from RevitNameResources.
 */
namespace alleBex
{
    internal static class SlotHolder0162
    {
        internal static string Get() => RevitNameResources.ACADVersionName4;
    }
}
