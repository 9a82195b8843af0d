/*
 * Stores the given string in the static RodEmbedClashCommand.HelpLinkUrl member.
 */
namespace alleBex
{
    internal static class SelfInstanceHolder016
    {
        internal static void Invoke(string value) => RodEmbedClashCommand.HelpLinkUrl = value;
    }
}
