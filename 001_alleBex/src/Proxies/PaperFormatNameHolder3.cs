/*
 * Returns the RevitNameResources entry ExportPaperFormatName22 on each call.
 */
namespace alleBex
{
    internal static class PaperFormatNameHolder3
    {
        internal static string Get() => RevitNameResources.ExportPaperFormatName22;
    }
}
