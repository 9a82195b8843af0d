/*
 * Returns ConfigureSelectionCommand's help link URL unchanged.
 */
namespace alleBex
{
    internal static class Holder553
    {
        internal static string Invoke() => ConfigureSelectionCommand.HelpLinkUrl;
    }
}
