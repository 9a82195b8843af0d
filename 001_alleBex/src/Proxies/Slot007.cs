/*
 * Returns the schedule filter's value as a string, through GetStringValue.
 */
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class Slot007
    {
        internal static string Invoke(ScheduleFilter filter) => filter.GetStringValue();
    }
}
