/*
 * Reads the ProductName text of a fabrication part.
 */
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class PartReaderB
    {
        internal static string Invoke(FabricationPart part) => part.ProductName;
    }
}
