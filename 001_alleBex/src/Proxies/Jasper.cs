/*
 * Returns the BatchExportSourceFolderFormat string from the project's resources.
 */
namespace alleBex
{
    internal static class Jasper
    {
        internal static string Get() => Properties.Resources.BatchExportSourceFolderFormat;
    }
}
