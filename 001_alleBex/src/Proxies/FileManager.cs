/*
 * Reads a fabrication part's value for a dimension definition and formats it as length text in the
 * units of the part's document.
 */
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class FileManager
    {
        internal static string GetLocalCoordinatesString(FabricationPart part, FabricationDimensionDefinition definition) => RevitExtensions2.FormatLength(part.GetDimensionValue(definition), part.Document, UnitCategory.Length);
    }
}
