/*
 * Returns the RevitNameResources entry ExportPaperFormatName18 on each call.
 */
namespace alleBex
{
    internal static class PaperFormatNameHolder1
    {
        internal static string Get() => RevitNameResources.ExportPaperFormatName18;
    }
}
