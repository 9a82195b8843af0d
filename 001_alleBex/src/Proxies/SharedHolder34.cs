/*
 * Returns the RevitNameResources.ExportPaperFormatName2 string.
 */
namespace alleBex
{
    internal static class SharedHolder34
    {
        internal static string Get() => RevitNameResources.ExportPaperFormatName2;
    }
}
