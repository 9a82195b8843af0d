/*
 * Assigns the given string to the static ElementSelectionCommand.HelpLinkUrl property.
 */
namespace alleBex
{
    internal static class InstanceHolder0567
    {
        internal static void Invoke(string value) => ElementSelectionCommand.HelpLinkUrl = value;
    }
}
