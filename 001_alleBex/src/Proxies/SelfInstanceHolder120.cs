/*
 * Returns the integer PartStatus of the given Revit FabricationPart.
 */
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class SelfInstanceHolder120
    {
        internal static int Invoke(FabricationPart part) => part.PartStatus;
    }
}
