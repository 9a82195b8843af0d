/*
 * Returns the IFCVersionName3 string from RevitNameResources.
 */
namespace alleBex
{
    internal static class Slot1252
    {
        internal static string Get() => RevitNameResources.IFCVersionName3;
    }
}
