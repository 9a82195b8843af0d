/*
 * Reads the structure extension of the rod at the given index from fabrication rod info.
 */
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class SingletonHolder0610
    {
        internal static double Invoke(FabricationRodInfo rodInfo, int rodIndex) => rodInfo.GetRodStructureExtension(rodIndex);
    }
}
