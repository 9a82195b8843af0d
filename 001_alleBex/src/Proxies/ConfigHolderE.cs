/*
 * Sets the static HelpLinkUrl of OpenHangerFamiliesConfigurationCommand to the given string.
 */
namespace alleBex
{
    internal static class ConfigHolderE
    {
        internal static void Invoke(string value) => OpenHangerFamiliesConfigurationCommand.HelpLinkUrl = value;
    }
}
