/*
 * Returns the ResetSettingsButtonTextFormat format string from Properties.Resources.
 */
namespace alleBex
{
    internal static class Holder1249
    {
        internal static string Invoke() => Properties.Resources.ResetSettingsButtonTextFormat;
    }
}
