/*
 * Call, Invoke and GetProductName are identical: each returns the fabrication part's ProductName
 * string.
 */
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class ServiceHolder292
    {
        internal static string Call(FabricationPart part) => part.ProductName;

        internal static string Invoke(FabricationPart part) => part.ProductName;

        internal static string GetProductName(FabricationPart part) => part.ProductName;
    }
}
