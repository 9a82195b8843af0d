namespace alleBex
{
    internal static class SharedHolder522
    {
        internal static string eca1be15dda8420c2373091f2099d2567d0() => Properties.Resources.SheetMultipleLevelsText;
    }
}
