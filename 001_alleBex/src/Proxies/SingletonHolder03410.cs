/*
 * Returns a fabrication part's long product description string.
 */
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class SingletonHolder03410
    {
        internal static string Call(FabricationPart part) => part.ProductLongDescription;
    }
}
