using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class ForgeTypeIdHolder
    {
        // Stands where the code means no unit type at all; it is never assigned.
        internal static readonly ForgeTypeId UnitTypeId;
    }
}
