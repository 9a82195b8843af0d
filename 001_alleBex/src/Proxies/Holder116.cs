/*
 * Returns SpoolingApplication.MergePartsIntoSpoolEvent, a typed event builder over
 * SpoolPartMergeTask.
 */
namespace alleBex
{
    internal static class Holder116
    {
        internal static TypedEventBuilder<SpoolPartMergeTask> Get() => SpoolingApplication.MergePartsIntoSpoolEvent;
    }
}
