/*
 * Reads LocationBreakdownCommand's help link URL and returns it.
 */
namespace alleBex
{
    internal static class Holder186
    {
        internal static string Get() => LocationBreakdownCommand.HelpLinkUrl;
    }
}
