/*
 * Returns the help link address defined on the colorizer command.
 */
namespace alleBex
{
    internal static class InstanceHolder1135
    {
        internal static string Invoke() => ColorizerCommand.HelpLinkUrl;
    }
}
