/*
 * Reads a fabrication part's ItemCustomId, and Invoke and Execute return the same value.
 */
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class SingletonHolder0225
    {
        internal static int Invoke(FabricationPart part) => part.ItemCustomId;

        internal static int Execute(FabricationPart part) => part.ItemCustomId;
    }
}
