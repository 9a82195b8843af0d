/*
 * Returns the PropOverrideModeName2 entry from the name resources as a string.
 */
namespace alleBex
{
    internal static class SingletonHolder1077
    {
        internal static string Get() => RevitNameResources.PropOverrideModeName2;
    }
}
