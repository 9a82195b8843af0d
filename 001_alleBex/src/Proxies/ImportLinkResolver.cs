/*
 * Gives SpoolManagerBase's static AddRemoveSpoolElementsEvent builder; Get and Invoke both return
 * that same member.
 */
namespace alleBex
{
    internal static class ImportLinkResolver
    {
        internal static TypedEventBuilder<SpoolingTask> Get() => SpoolManagerBase.AddRemoveSpoolElementsEvent;

        internal static TypedEventBuilder<SpoolingTask> Invoke() => SpoolManagerBase.AddRemoveSpoolElementsEvent;
    }
}
