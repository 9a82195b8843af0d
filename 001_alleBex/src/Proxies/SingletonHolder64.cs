/*
 * Returns the ExportPaperFormatName6 string from RevitNameResources.
 */
namespace alleBex
{
    internal static class SingletonHolder64
    {
        internal static string Get() => RevitNameResources.ExportPaperFormatName6;
    }
}
