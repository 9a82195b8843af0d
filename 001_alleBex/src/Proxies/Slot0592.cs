/*
 * Returns the ViewTypeName2 string from RevitNameResources.
 */
namespace alleBex
{
    internal static class Slot0592
    {
        internal static string Get() => RevitNameResources.ViewTypeName2;
    }
}
