/*
 * Returns the help link address stored on MessageFilterApplication as a plain string.
 */
namespace alleBex
{
    internal static class StaticHolder353
    {
        internal static string Get() => MessageFilterApplication.HelpLinkUrl;
    }
}
