/*
 * Stores the given folder as the spools export folder of the global user settings.
 */
using alleBex.Core.Revit;

namespace alleBex
{
    internal static class Account2
    {
        internal static void Invoke(GlobalUserSettingsDataBase settings, string folder) => settings.SpoolsExportFolder = folder;
    }
}
