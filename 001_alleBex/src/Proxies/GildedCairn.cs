/*
 * Reads the TypeName string from a system type data entry.
 */
using alleBex.Core.Revit.SystemFamilies;

namespace alleBex
{
    internal static class GildedCairn
    {
        internal static string Call(SystemTypeDataEntry entry) => entry.TypeName;
    }
}
