/*
 * Reads the id of the schedule field that a Revit schedule filter applies to.
 */
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class StaticHolder84
    {
        internal static ScheduleFieldId Invoke(ScheduleFilter filter) => filter.FieldId;
    }
}
