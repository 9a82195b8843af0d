/*
 * Returns the ExportUnitName5 text from the Revit name resources.
 */
namespace alleBex
{
    internal static class ExportUnitNameHolder
    {
        internal static string Get() => RevitNameResources.ExportUnitName5;
    }
}
