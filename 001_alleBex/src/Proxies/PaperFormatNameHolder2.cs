/*
 * Returns the RevitNameResources entry ExportPaperFormatName20 on each call.
 */
namespace alleBex
{
    internal static class PaperFormatNameHolder2
    {
        internal static string Get() => RevitNameResources.ExportPaperFormatName20;
    }
}
