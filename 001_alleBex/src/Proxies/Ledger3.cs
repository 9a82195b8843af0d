/*
 * Sets the ScheduleType string of an AnnotationRecord.
 */
namespace alleBex
{
    internal static class Ledger3
    {
        internal static void Invoke(AnnotationRecord record, string scheduleType) => record.ScheduleType = scheduleType;
    }
}
