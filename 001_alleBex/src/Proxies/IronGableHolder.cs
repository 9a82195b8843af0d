/*
 * Returns the ExportPaperFormatName12 text from RevitNameResources, read on each call.
 */
namespace alleBex
{
    internal static class IronGableHolder
    {
        internal static string Get() => RevitNameResources.ExportPaperFormatName12;
    }
}
