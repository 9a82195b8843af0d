/*
 * Returns the RevitNameResources string ExportPaperFormatName17 each time it is called.
 */
namespace alleBex
{
    internal static class HarborLock
    {
        internal static string Get() => RevitNameResources.ExportPaperFormatName17;
    }
}
