/*
 * Returns the PackagesExportFolder string from a GlobalUserSettingsDataBase instance.
 */
using alleBex.Core.Revit;

namespace alleBex
{
    internal static class SelfHolder0943
    {
        internal static string Invoke(GlobalUserSettingsDataBase settings) => settings.PackagesExportFolder;
    }
}
