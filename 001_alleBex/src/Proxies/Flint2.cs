/*
 * Returns the RevitNameResources string ExportPaperFormatName21 each time it is called.
 */
namespace alleBex
{
    internal static class Flint2
    {
        internal static string Get() => RevitNameResources.ExportPaperFormatName21;
    }
}
