/*
 * Returns the RevitNameResources string ExportUnitName2 as stored, with no formatting.
 */
namespace alleBex
{
    internal static class StaticHolder183
    {
        internal static string Get() => RevitNameResources.ExportUnitName2;
    }
}
