/*
 * Returns the Properties.Resources.SpoolingErrorTitle string without any change.
 */
namespace alleBex
{
    internal static class HolderDP
    {
        internal static string Invoke() => Properties.Resources.SpoolingErrorTitle;
    }
}
