/*
 * Returns the ViewTypeName5 string from RevitNameResources.
 */
namespace alleBex
{
    internal static class Host073
    {
        internal static string Get() => RevitNameResources.ViewTypeName5;
    }
}
