/*
 * Replaces the filter at the given index of a schedule definition with the supplied filter.
 */
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class StaticHolder1055
    {
        internal static void Invoke(ScheduleDefinition definition, int index, ScheduleFilter filter) => definition.SetFilter(index, filter);
    }
}
