/*
 * Returns the RevitNameResources.ExportPaperFormatName10 string.
 */
namespace alleBex
{
    internal static class SharedHolder46
    {
        internal static string Get() => RevitNameResources.ExportPaperFormatName10;
    }
}
