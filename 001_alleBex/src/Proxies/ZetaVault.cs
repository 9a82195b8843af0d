/*
 * Returns the name of the product list entry at the given index of a fabrication part.
 */
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Fabrication;

namespace alleBex
{
    internal static class ZetaVault
    {
        internal static string Invoke(FabricationPart part, int index) => part.GetProductListEntryName(index);
    }
}
