/*
 * Returns the ExportPaperFormatName23 string from RevitNameResources, with no formatting applied.
 */
namespace alleBex
{
    internal static class SentinelHolder014
    {
        internal static string Get() => RevitNameResources.ExportPaperFormatName23;
    }
}
