/*
 * Returns one coordinates name entry from the name resources as a string.
 */
namespace alleBex
{
    internal static class SingletonHolder12013
    {
        internal static string Get() => RevitNameResources.NavisworksCoordinatesName2;
    }
}
