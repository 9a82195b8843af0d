/*
 * Writes the given integer status to a FabricationPart's PartStatus property.
 */
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class InstanceHolder072
    {
        internal static void Invoke(FabricationPart part, int status) => part.PartStatus = status;
    }
}
