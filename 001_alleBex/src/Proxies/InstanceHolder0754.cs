/*
 * Assigns the given string to the static OpenSettingsFormCommand.HelpLinkUrl property.
 */
namespace alleBex
{
    internal static class InstanceHolder0754
    {
        internal static void Invoke(string value) => OpenSettingsFormCommand.HelpLinkUrl = value;
    }
}
