/*
 * Returns the ScheduleToCopy string held by a filtered schedule creator.
 */
namespace alleBex
{
    internal static class ScheduleNameGetter
    {
        internal static string Call(FilteredScheduleCreator schedule) => schedule.ScheduleToCopy;
    }
}
