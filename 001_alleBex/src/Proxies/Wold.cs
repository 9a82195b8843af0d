/*
 * Returns a fabrication part's value for the given dimension definition.
 */
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class Wold
    {
        internal static double Invoke(FabricationPart part, FabricationDimensionDefinition definition) => part.GetDimensionValue(definition);
    }
}
