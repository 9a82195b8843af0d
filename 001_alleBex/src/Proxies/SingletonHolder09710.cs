/*
 * Returns the ViewTypeName13 entry from the name resources as a string.
 */
namespace alleBex
{
    internal static class SingletonHolder09710
    {
        internal static string Get() => RevitNameResources.ViewTypeName13;
    }
}
