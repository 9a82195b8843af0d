/*
 * Reads the length of one rod, chosen by rodIndex, from a FabricationRodInfo; Invoke and Get
 * return the same double.
 */
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class HolderCharlie
    {
        internal static double Invoke(FabricationRodInfo rodInfo, int rodIndex) => rodInfo.GetRodLength(rodIndex);

        internal static double Get(FabricationRodInfo rodInfo, int rodIndex) => rodInfo.GetRodLength(rodIndex);
    }
}
