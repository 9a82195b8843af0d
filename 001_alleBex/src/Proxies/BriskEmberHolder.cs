/*
 * Returns the help link held in AboutCommand.HelpLinkUrl.
 */
namespace alleBex
{
    internal static class BriskEmberHolder
    {
        internal static string Invoke() => AboutCommand.HelpLinkUrl;
    }
}
