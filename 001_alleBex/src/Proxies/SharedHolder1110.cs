/*
 * Returns the static SpoolManagerBase.CreateViewSheetEvent builder for CreateViewSheetTask events.
 */
namespace alleBex
{
    internal static class SharedHolder1110
    {
        internal static TypedEventBuilder<SpoolManagerBase.CreateViewSheetTask> Get() => SpoolManagerBase.CreateViewSheetEvent;
    }
}
