/*
 * Parses text into a value for a spec using the given units; it returns false when the text cannot
 * be parsed.
 */
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class InstanceHolder0102
    {
        internal static bool Apply(Units units, ForgeTypeId specTypeId, string text, out double value) => UnitFormatUtils.TryParse(units, specTypeId, text, out value);
    }
}
