/*
 * Returns how many entries the ScheduleCreatorBase array holds.
 */
namespace alleBex
{
    internal static class OpaqueStructArrayCounter
    {
        internal static int GetStructArrayLength(ScheduleCreatorBase[] schedules) => schedules.Length;
    }
}
