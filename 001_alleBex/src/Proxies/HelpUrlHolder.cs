/*
 * Returns the static HelpLinkUrl value defined on AssignLevelButton.
 */
namespace alleBex
{
    internal static class HelpUrlHolder
    {
        internal static string Get() => AssignLevelButton.HelpLinkUrl;
    }
}
