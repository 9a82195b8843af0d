/*
 * Returns the HelpLink string from the given command information.
 */
namespace alleBex
{
    internal static class Holder806
    {
        internal static string Invoke(ICommandInfo commandInfo) => commandInfo.HelpLink;
    }
}
