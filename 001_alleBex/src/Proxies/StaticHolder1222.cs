/*
 * Sets the Status text of a sheet info object; the three methods do the same assignment and
 * overwrite any earlier status.
 */
namespace alleBex
{
    internal static class StaticHolder1222
    {
        internal static void Invoke(SheetInfo sheetInfo, string status) => sheetInfo.Status = status;

        internal static void Call(SheetInfo sheetInfo, string status) => sheetInfo.Status = status;

        internal static void SetStatus(SheetInfo sheetInfo, string status) => sheetInfo.Status = status;
    }
}
