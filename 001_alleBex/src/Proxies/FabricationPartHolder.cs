using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class FabricationPartHolder
    {
        // Passed where the code means no part at all (every material or specification); it is never assigned.
        internal static readonly FabricationPart Part;
    }
}
