/*
 * Returns the MessageId string of a CreateViewSheetTask.
 */
namespace alleBex
{
    internal static class Lochan
    {
        internal static string Invoke(SpoolManagerBase.CreateViewSheetTask task) => task.MessageId;
    }
}
