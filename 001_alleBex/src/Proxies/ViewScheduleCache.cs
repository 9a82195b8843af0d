using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class ViewScheduleCache
    {
        // Stands for a schedule not made yet; it is never assigned.

        internal static readonly ViewSchedule Cache;
    }
}
