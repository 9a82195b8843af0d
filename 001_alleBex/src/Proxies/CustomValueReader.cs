/*
 * Reads the real-number custom data of a fabrication part under the given id.
 */
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class CustomValueReader
    {
        internal static double Invoke(FabricationPart part, int customId) => part.GetPartCustomDataReal(customId);
    }
}
