/*
 * Casts a ViewportPlacement to FilteredScheduleCreator with as, giving null when it is not one.
 */
namespace alleBex
{
    internal static class ValueRecordCaster
    {
        internal static FilteredScheduleCreator AsValueRecord(ViewportPlacement placement) => placement as FilteredScheduleCreator;
    }
}
