/*
 * Reads the status text from a sheet info record; a null sheet throws NullReferenceException.
 */
namespace alleBex
{
    internal static class SingletonHolder100
    {
        internal static string GetStatus(SheetInfo sheet) => sheet.Status;
    }
}
