/*
 * Returns the ExportPaperFormatName15 text from RevitNameResources, read on each call.
 */
namespace alleBex
{
    internal static class InstanceHolder81
    {
        internal static string Get() => RevitNameResources.ExportPaperFormatName15;
    }
}
