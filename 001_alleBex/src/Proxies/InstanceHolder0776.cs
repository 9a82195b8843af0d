/*
 * Returns the ExportPaperFormatName1 string from RevitNameResources as a plain string.
 */
namespace alleBex
{
    internal static class InstanceHolder0776
    {
        internal static string Get() => RevitNameResources.ExportPaperFormatName1;
    }
}
