/*
 * Returns the ColorDepthTypeName2 entry from the name resources as a string.
 */
namespace alleBex
{
    internal static class SingletonHolder1135
    {
        internal static string Get() => RevitNameResources.ColorDepthTypeName2;
    }
}
