/*
 * Returns the ItemNumber string of a Revit FabricationPart.
 */
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class SharedHolder89
    {
        internal static string Invoke(FabricationPart part) => part.ItemNumber;
    }
}
