/*
 * Returns the ApplyColorizerCommand.HelpLinkUrl string unchanged.
 */
namespace alleBex
{
    internal static class SingletonHolder047
    {
        internal static string Invoke() => ApplyColorizerCommand.HelpLinkUrl;
    }
}
