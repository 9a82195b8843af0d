/*
 * Returns the static SleevesCommand.HelpLinkUrl string to its callers.
 */
namespace alleBex
{
    internal static class Holder1118
    {
        internal static string Get() => SleevesCommand.HelpLinkUrl;
    }
}
