/*
 * Returns the help link string held by the hanger settings command.
 */
namespace alleBex
{
    internal static class SingletonHolder10113
    {
        internal static string Get() => HangerSettingsCommand.HelpLinkUrl;
    }
}
