/*
 * Sets the MessageId of a SpoolManagerBase.CreateViewSheetTask to the given name string.
 */
namespace alleBex
{
    internal static class SelfHolder472
    {
        internal static void Invoke(SpoolManagerBase.CreateViewSheetTask task, string name) => task.MessageId = name;
    }
}
