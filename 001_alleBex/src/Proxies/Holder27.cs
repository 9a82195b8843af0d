/*
 * Returns SpoolManagerCommand's help link URL unchanged.
 */
namespace alleBex
{
    internal static class Holder27
    {
        internal static string Invoke() => SpoolManagerCommand.HelpLinkUrl;
    }
}
