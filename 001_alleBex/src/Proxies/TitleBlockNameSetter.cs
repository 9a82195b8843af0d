/*
 * Stores the given title block name in the SheetInfo's TitleBlock, replacing the old value.
 */
namespace alleBex
{
    internal static class TitleBlockNameSetter
    {
        internal static void Call(SheetInfo sheet, string titleBlock) => sheet.TitleBlock = titleBlock;
    }
}
