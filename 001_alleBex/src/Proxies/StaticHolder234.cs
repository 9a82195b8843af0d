/*
 * Returns the SettingsLauncherButtonText string from the project's resources, without formatting.
 */
namespace alleBex
{
    internal static class StaticHolder234
    {
        internal static string Invoke() => Properties.Resources.SettingsLauncherButtonText;
    }
}
