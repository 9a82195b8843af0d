/*
 * Returns the RevitNameResources.ExportPaperFormatName9 display string to callers.
 */
namespace alleBex
{
    internal static class Holder10812
    {
        internal static string Get() => RevitNameResources.ExportPaperFormatName9;
    }
}
