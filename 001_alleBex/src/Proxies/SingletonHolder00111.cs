/*
 * Returns the display name of the given system type data entry, unchanged.
 */
using alleBex.Core.Revit.SystemFamilies;

namespace alleBex
{
    internal static class SingletonHolder00111
    {
        internal static string Call(SystemTypeDataEntry entry) => entry.DisplayName;
    }
}
