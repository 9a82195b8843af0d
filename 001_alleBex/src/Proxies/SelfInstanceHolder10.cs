/*
 * Stores the given string in the static AngleSelectionCommand.HelpLinkUrl member.
 */
namespace alleBex
{
    internal static class SelfInstanceHolder10
    {
        internal static void Invoke(string value) => AngleSelectionCommand.HelpLinkUrl = value;
    }
}
