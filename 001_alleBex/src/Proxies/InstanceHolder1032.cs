/*
 * Reads the name of a fabrication dimension definition.
 */
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class InstanceHolder1032
    {
        internal static string Invoke(FabricationDimensionDefinition definition) => definition.Name;
    }
}
