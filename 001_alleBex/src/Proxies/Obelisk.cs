/*
 * Returns the unit type id held by a format options object.
 */
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class Obelisk
    {
        internal static ForgeTypeId Invoke(FormatOptions formatOptions) => formatOptions.GetUnitTypeId();
    }
}
