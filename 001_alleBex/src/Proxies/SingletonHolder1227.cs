/*
 * Returns the ExportUnitName3 entry from the name resources as a string.
 */
namespace alleBex
{
    internal static class SingletonHolder1227
    {
        internal static string Get() => RevitNameResources.ExportUnitName3;
    }
}
