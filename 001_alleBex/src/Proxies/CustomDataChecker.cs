/*
 * Tells whether a fabrication part has custom data under the given id.
 */
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class CustomDataChecker
    {
        internal static bool Invoke(FabricationPart part, int customId) => part.HasCustomData(customId);
    }
}
