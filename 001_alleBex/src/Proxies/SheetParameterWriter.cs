/*
 * Sets the TitleBlockType string of a SheetInfo.
 */
namespace alleBex
{
    internal static class SheetParameterWriter
    {
        internal static void Invoke(SheetInfo sheetInfo, string titleBlockType) => sheetInfo.TitleBlockType = titleBlockType;
    }
}
