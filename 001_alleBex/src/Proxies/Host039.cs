/*
 * Sets one dimension of a fabrication part, identified by its dimension definition, to the given
 * value.
 */
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class Host039
    {
        internal static void Invoke(FabricationPart part, FabricationDimensionDefinition definition, double value) => part.SetDimensionValue(definition, value);
    }
}
