/*
 * Returns the HangerSettingsDisplayName string from the project's resources.
 */
namespace alleBex
{
    internal static class GridCell2
    {
        internal static string Get() => Properties.Resources.HangerSettingsDisplayName;
    }
}
