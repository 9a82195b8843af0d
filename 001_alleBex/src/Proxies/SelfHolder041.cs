/*
 * Returns the HelpLinkUrl string exposed by SupportCommand.
 */
namespace alleBex
{
    internal static class SelfHolder041
    {
        internal static string Invoke() => SupportCommand.HelpLinkUrl;
    }
}
