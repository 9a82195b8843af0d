/*
 * Returns SystemTypeDataEntry.Empty each time the SystemTypeEntry property is read.
 */
using alleBex.Core.Revit.SystemFamilies;

namespace alleBex
{
    internal static class SystemTypeEntryHolder
    {
        internal static SystemTypeDataEntry SystemTypeEntry => SystemTypeDataEntry.Empty;
    }
}
