/*
 * Sets the TitleBlock string of a SheetInfo.
 */
namespace alleBex
{
    internal static class SharedInstanceHolder81
    {
        internal static void Invoke(SheetInfo sheetInfo, string titleBlock) => sheetInfo.TitleBlock = titleBlock;
    }
}
