/*
 * Maps a UnitCategory to its ForgeTypeId through UnitCategory.ToUnitId.
 */
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class ForgeTypeIdConverter
    {
        internal static ForgeTypeId ConvertToForgeTypeId(UnitCategory unitCategory) => UnitCategory.ToUnitId(unitCategory);
    }
}
