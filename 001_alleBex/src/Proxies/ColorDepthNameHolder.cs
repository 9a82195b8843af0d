/*
 * Hands callers the text of the RevitNameResources.ColorDepthTypeName1 resource.
 */
namespace alleBex
{
    internal static class ColorDepthNameHolder
    {
        internal static string Get() => RevitNameResources.ColorDepthTypeName1;
    }
}
