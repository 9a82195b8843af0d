/*
 * Returns the id of the parameter a schedule field reads.
 */
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class AnimationClock
    {
        internal static ElementId Call(ScheduleField field) => field.ParameterId;
    }
}
