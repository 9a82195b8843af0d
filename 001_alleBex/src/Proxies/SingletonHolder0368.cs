/*
 * Returns the ExportPaperFormatName3 string from RevitNameResources.
 */
namespace alleBex
{
    internal static class SingletonHolder0368
    {
        internal static string Get() => RevitNameResources.ExportPaperFormatName3;
    }
}
