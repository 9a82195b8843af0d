/*
 * Reports whether a schedule filter's value is stored as a string.
 */
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class InstanceHolder01610
    {
        internal static bool Invoke(ScheduleFilter filter) => filter.IsStringValue;
    }
}
