/*
 * Returns the ExportPaperFormatName8 string from RevitNameResources.
 */
namespace alleBex
{
    internal static class Holder0411
    {
        internal static string Get() => RevitNameResources.ExportPaperFormatName8;
    }
}
