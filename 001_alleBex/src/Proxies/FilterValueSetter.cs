/*
 * Passes a string value to the schedule filter's SetValue method.
 */
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class FilterValueSetter
    {
        internal static void Invoke(ScheduleFilter filter, string value) => filter.SetValue(value);
    }
}
