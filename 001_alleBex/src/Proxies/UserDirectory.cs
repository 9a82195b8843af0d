/*
 * Returns the static PostCommandLauncher.HelpLinkUrl string, read again on each call.
 */
namespace alleBex
{
    internal static class UserDirectory
    {
        internal static string Invoke() => PostCommandLauncher.HelpLinkUrl;
    }
}
