/*
 * Returns the string held in OpenHangerFamiliesConfigurationCommand.HelpLinkUrl without any
 * change.
 */
namespace alleBex
{
    internal static class HolderUniformFive
    {
        internal static string Get() => OpenHangerFamiliesConfigurationCommand.HelpLinkUrl;
    }
}
