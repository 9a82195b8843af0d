/*
 * Gets the rod information of a Revit fabrication part; all three methods call GetRodInfo on the
 * part in the same way.
 */
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class StaticHolder114
    {
        internal static FabricationRodInfo Invoke(FabricationPart part) => part.GetRodInfo();

        internal static FabricationRodInfo Get(FabricationPart part) => part.GetRodInfo();

        internal static FabricationRodInfo Call(FabricationPart part) => part.GetRodInfo();
    }
}
