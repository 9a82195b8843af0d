/*
 * Reports whether a Revit FabricationPart has insulation.
 */
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class HollowLedgerHolder
    {
        internal static bool Invoke(FabricationPart part) => part.HasInsulation;
    }
}
