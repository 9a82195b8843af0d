/*
 * Returns the fabrication part's ProductLongDescription text.
 */
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class Holder734
    {
        internal static string Invoke(FabricationPart part) => part.ProductLongDescription;
    }
}
