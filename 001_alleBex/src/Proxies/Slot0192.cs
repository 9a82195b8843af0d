/*
 * Returns the ExportPaperFormatName14 string from RevitNameResources.
 */
namespace alleBex
{
    internal static class Slot0192
    {
        internal static string Get() => RevitNameResources.ExportPaperFormatName14;
    }
}
