/*
 * Returns a sheet info's title block text.
 */
namespace alleBex
{
    internal static class BandHeaderBuilder
    {
        internal static string GetTitleBlock(SheetInfo sheet) => sheet.TitleBlock;
    }
}
