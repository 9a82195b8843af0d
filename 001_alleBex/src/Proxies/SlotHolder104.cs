/*
 * Returns the static event builder SpoolManagerBase.CreatePreFabPackageViewSheetEvent, typed for
 * PreFabPackageViewSheetTask.
 */
namespace alleBex
{
    internal static class SlotHolder104
    {
        internal static TypedEventBuilder<SpoolManagerBase.PreFabPackageViewSheetTask> Invoke() => SpoolManagerBase.CreatePreFabPackageViewSheetEvent;
    }
}
