/*
 * Stores a URL string in the static SpoolManagerCommand.HelpLinkUrl.
 */
namespace alleBex
{
    internal static class Holder053
    {
        internal static void Invoke(string value) => SpoolManagerCommand.HelpLinkUrl = value;
    }
}
