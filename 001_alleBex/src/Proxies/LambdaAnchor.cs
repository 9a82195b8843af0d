/*
 * Returns the RodCount of a FabricationRodInfo; both methods read the same property.
 */
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class LambdaAnchor
    {
        internal static int Invoke(FabricationRodInfo rodInfo) => rodInfo.RodCount;

        internal static int Get(FabricationRodInfo rodInfo) => rodInfo.RodCount;
    }
}
