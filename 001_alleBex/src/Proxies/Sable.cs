/*
 * Returns the ExportPaperFormatName16 string from RevitNameResources on each call.
 */
namespace alleBex
{
    internal static class Sable
    {
        internal static string Get() => RevitNameResources.ExportPaperFormatName16;
    }
}
