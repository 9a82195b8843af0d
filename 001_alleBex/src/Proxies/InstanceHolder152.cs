/*
 * Returns the origin point of a fabrication part, and both methods read the same property.
 */
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class InstanceHolder152
    {
        internal static XYZ Invoke(FabricationPart part) => part.Origin;

        internal static XYZ Get(FabricationPart part) => part.Origin;
    }
}
