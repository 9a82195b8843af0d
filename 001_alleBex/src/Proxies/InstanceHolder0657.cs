/*
 * Returns the ProductCode string of a Revit FabricationPart instance.
 */
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class InstanceHolder0657
    {
        internal static string Invoke(FabricationPart part) => part.ProductCode;
    }
}
