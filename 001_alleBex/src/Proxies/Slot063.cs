/*
 * Returns the ViewTypeName16 string from RevitNameResources.
 */
namespace alleBex
{
    internal static class Slot063
    {
        internal static string Get() => RevitNameResources.ViewTypeName16;
    }
}
