/*
 * Reads the title block type string from a SheetInfo.
 */
namespace alleBex
{
    internal static class NuAnchor
    {
        internal static string GetTitleBlockType(SheetInfo sheet) => sheet.TitleBlockType;
    }
}
