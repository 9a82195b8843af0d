/*
 * Returns the ResetSettingsDisplayNameFormat string from Properties.Resources.
 */
namespace alleBex
{
    internal static class ServiceHolder972
    {
        internal static string Invoke() => Properties.Resources.ResetSettingsDisplayNameFormat;
    }
}
