/*
 * Fetches the format options that the units object holds for a spec type.
 */
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class FormatOptionsReader
    {
        internal static FormatOptions Invoke(Units units, ForgeTypeId specTypeId) => units.GetFormatOptions(specTypeId);
    }
}
