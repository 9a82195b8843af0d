/*
 * Sets the IsSchedule flag on an annotation record to the given value.
 */
namespace alleBex
{
    internal static class SlotHolder1042
    {
        internal static void Invoke(AnnotationRecord record, bool isSchedule) => record.IsSchedule = isSchedule;
    }
}
