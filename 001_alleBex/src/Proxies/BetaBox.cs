/*
 * Reads from a fabrication part the integer custom data value with the given id.
 */
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class BetaBox
    {
        internal static int Invoke(FabricationPart part, int customId) => part.GetPartCustomDataInteger(customId);
    }
}
