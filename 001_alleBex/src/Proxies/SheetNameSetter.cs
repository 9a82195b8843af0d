/*
 * Sets the SpoolNumber of a SpoolManagerBase.CreateViewSheetTask.
 */
namespace alleBex
{
    internal static class SheetNameSetter
    {
        internal static void Invoke(SpoolManagerBase.CreateViewSheetTask task, string spoolNumber) => task.SpoolNumber = spoolNumber;
    }
}
