/*
 * Maps a ForgeTypeId back to a UnitCategory through UnitCategory.FromUnitId.
 */
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class ForgeTypeIdConverter2
    {
        internal static UnitCategory Convert(ForgeTypeId unitId) => UnitCategory.FromUnitId(unitId);
    }
}
