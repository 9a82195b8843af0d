/*
 * Returns the help link address defined on the manual sleeves command.
 */
namespace alleBex
{
    internal static class InstanceHolder10415
    {
        internal static string Get() => ManualSleevesCommand.HelpLinkUrl;
    }
}
