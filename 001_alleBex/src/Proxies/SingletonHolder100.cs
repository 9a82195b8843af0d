namespace alleBex
{
    internal static class SingletonHolder100
    {
        internal static string eca1be15dda8420c2373091f2099d2567d0(SheetInfo sheet) => sheet.Status;
    }
}
