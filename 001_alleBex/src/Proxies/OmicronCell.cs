/*
 * Returns BatchExportCommand's static HelpLinkUrl value.
 */
namespace alleBex
{
    internal static class OmicronCell
    {
        internal static string Get() => BatchExportCommand.HelpLinkUrl;
    }
}
