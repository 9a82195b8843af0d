/*
 * Casts a view to ViewSchedule with as, giving null when it is not a schedule.
 */
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class ViewScheduleCaster
    {
        internal static ViewSchedule AsViewSchedule(View view) => view as ViewSchedule;
    }
}
