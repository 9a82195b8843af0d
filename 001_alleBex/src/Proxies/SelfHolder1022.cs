/*
 * Returns the ExportUnitName1 string from RevitNameResources.
 */
namespace alleBex
{
    internal static class SelfHolder1022
    {
        internal static string Get() => RevitNameResources.ExportUnitName1;
    }
}
