using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class DimensionReader
    {
        internal static FabricationDimensionType Invoke(FabricationDimensionDefinition definition) => definition.DimensionType;
    }
}
