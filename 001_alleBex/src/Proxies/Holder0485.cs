/*
 * Returns the BatchExportDisplayNameFormat string from the project resources.
 */
namespace alleBex
{
    internal static class Holder0485
    {
        internal static string Get() => Properties.Resources.BatchExportDisplayNameFormat;
    }
}
