/*
 * Returns the BatchExportSaveModelFirst string from the project resources.
 */
namespace alleBex
{
    internal static class WarningMessageHolder
    {
        internal static string Get() => Properties.Resources.BatchExportSaveModelFirst;
    }
}
