/*
 * Returns the end position of the rod at the given index from fabrication rod info. Invoke and Get
 * are identical.
 */
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class SingletonHolder0908
    {
        internal static XYZ Invoke(FabricationRodInfo rodInfo, int rodIndex) => rodInfo.GetRodEndPosition(rodIndex);

        internal static XYZ Get(FabricationRodInfo rodInfo, int rodIndex) => rodInfo.GetRodEndPosition(rodIndex);
    }
}
