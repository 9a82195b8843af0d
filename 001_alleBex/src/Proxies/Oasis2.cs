/*
 * Returns the schedule definition's filter at a zero-based index.
 */
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class Oasis2
    {
        internal static ScheduleFilter Invoke(ScheduleDefinition definition, int index) => definition.GetFilter(index);
    }
}
