/*
 * Returns the RevitNameResources.ViewTypeName3 string.
 */
namespace alleBex
{
    internal static class SharedHolder126
    {
        internal static string Get() => RevitNameResources.ViewTypeName3;
    }
}
