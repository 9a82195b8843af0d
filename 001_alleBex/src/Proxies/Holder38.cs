/*
 * Stores the chosen folder as the settings' PackagesExportFolder.
 */
using alleBex.Core.Revit;

namespace alleBex
{
    internal static class Holder38
    {
        internal static void Invoke(GlobalUserSettingsDataBase settings, string folder) => settings.PackagesExportFolder = folder;
    }
}
