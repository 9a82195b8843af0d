namespace alleBex
{
    internal static class BandHeaderBuilder
    {
        internal static string eca1be15dda8420c2373091f2099d2567d0(SheetInfo sheet) => sheet.TitleBlock;
    }
}
