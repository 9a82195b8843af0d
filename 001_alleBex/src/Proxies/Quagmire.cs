/*
 * Tests whether a fabrication part is a hanger; Call, Invoke and IsMatch all give the same answer,
 * so callers can use any one.
 */
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class Quagmire
    {
        internal static bool Call(FabricationPart part) => part.IsAHanger();

        internal static bool Invoke(FabricationPart part) => part.IsAHanger();

        internal static bool IsMatch(FabricationPart part) => part.IsAHanger();
    }
}
