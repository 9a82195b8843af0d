/*
 * Returns the RevitNameResources string ExportPaperFormatName13 as stored, with no formatting.
 */
namespace alleBex
{
    internal static class StaticHolder624
    {
        internal static string Get() => RevitNameResources.ExportPaperFormatName13;
    }
}
