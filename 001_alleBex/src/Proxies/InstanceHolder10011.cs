/*
 * Assigns the given text to the static PointManagerCommand help link.
 */
namespace alleBex
{
    internal static class InstanceHolder10011
    {
        internal static void Invoke(string value) => PointManagerCommand.HelpLinkUrl = value;
    }
}
