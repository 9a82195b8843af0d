/*
 * Returns the static ElementSelectionCommand.HelpLinkUrl string to its callers.
 */
namespace alleBex
{
    internal static class Holder0834
    {
        internal static string Get() => ElementSelectionCommand.HelpLinkUrl;
    }
}
