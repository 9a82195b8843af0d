/*
 * Reads the SpoolNumber of a create view sheet task; Invoke and Get return the same string.
 */
namespace alleBex
{
    internal static class SpoolNumberAccessor
    {
        internal static string Invoke(SpoolManagerBase.CreateViewSheetTask task) => task.SpoolNumber;

        internal static string Get(SpoolManagerBase.CreateViewSheetTask task) => task.SpoolNumber;
    }
}
