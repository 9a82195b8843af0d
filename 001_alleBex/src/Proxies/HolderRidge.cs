/*
 * Formats a numeric value, given in Revit internal units, as text for a spec using the given
 * Units; forEditing selects the editable form.
 */
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class HolderRidge
    {
        internal static string Apply(Units units, ForgeTypeId specTypeId, double value, bool forEditing) => UnitFormatUtils.Format(units, specTypeId, value, forEditing);
    }
}
