/*
 * Returns the ScheduleDefinition of a schedule view; Call and Invoke do the same.
 */
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class Vertex
    {
        internal static ScheduleDefinition Call(ViewSchedule schedule) => schedule.Definition;

        internal static ScheduleDefinition Invoke(ViewSchedule schedule) => schedule.Definition;
    }
}
