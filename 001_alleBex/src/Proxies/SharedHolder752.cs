/*
 * Returns the BatchExportSameFolderFormat string from Properties.Resources.
 */
namespace alleBex
{
    internal static class SharedHolder752
    {
        internal static string Get() => Properties.Resources.BatchExportSameFolderFormat;
    }
}
