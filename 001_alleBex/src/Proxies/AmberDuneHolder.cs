/*
 * Returns the family name of a system type data entry.
 */
using alleBex.Core.Revit.SystemFamilies;

namespace alleBex
{
    internal static class AmberDuneHolder
    {
        internal static string Invoke(SystemTypeDataEntry entry) => entry.FamilyName;
    }
}
