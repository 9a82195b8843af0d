/*
 * Reads which value type a fabrication dimension definition reports.
 */
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class DimensionReader
    {
        internal static FabricationDimensionValueType Invoke(FabricationDimensionDefinition definition) => definition.DimensionValueType;
    }
}
