/*
 * Returns a localized export paper format name from the resources.
 */
namespace alleBex
{
    internal static class InstanceHolder12214
    {
        internal static string Get() => RevitNameResources.ExportPaperFormatName5;
    }
}
