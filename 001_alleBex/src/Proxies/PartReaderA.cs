/*
 * Reads the Alias text of a fabrication part.
 */
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class PartReaderA
    {
        internal static string Invoke(FabricationPart part) => part.Alias;
    }
}
