/*
 * Returns the SettingsLauncherDisplayNameFormat string from the project resources.
 */
namespace alleBex
{
    internal static class Slot002
    {
        internal static string Invoke() => Properties.Resources.SettingsLauncherDisplayNameFormat;
    }
}
