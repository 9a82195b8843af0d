/*
 * Returns the spools export folder from the global user settings.
 */
using alleBex.Core.Revit;

namespace alleBex
{
    internal static class ExportFolderReader
    {
        internal static string Invoke(GlobalUserSettingsDataBase settings) => settings.SpoolsExportFolder;
    }
}
