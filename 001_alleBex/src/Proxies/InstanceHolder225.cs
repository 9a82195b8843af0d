/*
 * Returns the dimension type of a fabrication dimension definition.
 */
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class InstanceHolder225
    {
        internal static FabricationDimensionType Invoke(FabricationDimensionDefinition definition) => definition.DimensionType;
    }
}
