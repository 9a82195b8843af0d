/*
 * Returns the localized title for the CSV point exporter.
 */
namespace alleBex
{
    internal static class InstanceHolder12718
    {
        internal static string Invoke() => Properties.Resources.CsvPointExporterTitle;
    }
}
