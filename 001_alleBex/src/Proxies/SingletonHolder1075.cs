/*
 * Returns the help link string held by the assign location command.
 */
namespace alleBex
{
    internal static class SingletonHolder1075
    {
        internal static string Invoke() => AssignLocationCommand.HelpLinkUrl;
    }
}
