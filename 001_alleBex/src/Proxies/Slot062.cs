/*
 * Returns the HelpLinkUrl string of SettingsLauncherCommand.
 */
namespace alleBex
{
    internal static class Slot062
    {
        internal static string Invoke() => SettingsLauncherCommand.HelpLinkUrl;
    }
}
