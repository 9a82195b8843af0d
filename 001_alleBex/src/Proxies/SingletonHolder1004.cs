/*
 * Returns the ExportPaperFormatName11 entry from the name resources as a string.
 */
namespace alleBex
{
    internal static class SingletonHolder1004
    {
        internal static string Get() => RevitNameResources.ExportPaperFormatName11;
    }
}
