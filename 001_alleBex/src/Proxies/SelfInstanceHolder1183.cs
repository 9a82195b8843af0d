/*
 * Returns the string held in the static LoginCommand.HelpLinkUrl member.
 */
namespace alleBex
{
    internal static class SelfInstanceHolder1183
    {
        internal static string Invoke() => LoginCommand.HelpLinkUrl;
    }
}
