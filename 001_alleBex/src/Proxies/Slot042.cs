/*
 * Returns the HelpLinkUrl string of IdeasCommand.
 */
namespace alleBex
{
    internal static class Slot042
    {
        internal static string Invoke() => IdeasCommand.HelpLinkUrl;
    }
}
