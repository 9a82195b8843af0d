namespace alleBex
{
    internal static class CommandLabels
    {
        internal static string eca1be15dda8420c2373091f2099d2567d0() => Properties.Resources.PropertiesGridButtonText;
    }
}
