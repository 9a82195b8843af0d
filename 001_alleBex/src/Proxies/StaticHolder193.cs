/*
 * Converts a value from Revit internal units to the given unit; for example, 1 foot becomes 304.8
 * millimeters.
 */
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class StaticHolder193
    {
        internal static double Apply(double value, ForgeTypeId unitTypeId) => UnitUtils.ConvertFromInternalUnits(value, unitTypeId);
    }
}
