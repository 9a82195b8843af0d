/*
 * Stores the given title block type name in the SheetInfo's TitleBlockType, replacing the old
 * value.
 */
namespace alleBex
{
    internal static class TitleBlockTypeSetter
    {
        internal static void Call(SheetInfo sheet, string titleBlockType) => sheet.TitleBlockType = titleBlockType;
    }
}
