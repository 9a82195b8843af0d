/*
 * Returns whether the schedule creator's PlaceOnSheet flag is set.
 */
namespace alleBex
{
    internal static class SelfHolder0183
    {
        internal static bool Invoke(ScheduleCreatorBase schedule) => schedule.PlaceOnSheet;
    }
}
