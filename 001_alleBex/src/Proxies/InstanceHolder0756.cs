/*
 * Returns the ProductListEntry integer of a Revit FabricationPart instance.
 */
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class InstanceHolder0756
    {
        internal static int Invoke(FabricationPart part) => part.ProductListEntry;
    }
}
