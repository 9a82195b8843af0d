/*
 * Returns a sheet info's Name; Call and Invoke are identical.
 */
namespace alleBex
{
    internal static class Alert
    {
        internal static string Invoke(SheetInfo sheetInfo) => sheetInfo.Name;

        internal static string Call(SheetInfo sheetInfo) => sheetInfo.Name;
    }
}
