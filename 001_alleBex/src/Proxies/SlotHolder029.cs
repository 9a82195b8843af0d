/*
 * Returns the help link string held in LocationConfigCommand.HelpLinkUrl each time it is called.
 */
namespace alleBex
{
    internal static class SlotHolder029
    {
        internal static string Get() => LocationConfigCommand.HelpLinkUrl;
    }
}
