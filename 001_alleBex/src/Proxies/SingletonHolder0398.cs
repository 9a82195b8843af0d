/*
 * Returns the ExportPaperFormatName7 string from RevitNameResources.
 */
namespace alleBex
{
    internal static class SingletonHolder0398
    {
        internal static string Get() => RevitNameResources.ExportPaperFormatName7;
    }
}
