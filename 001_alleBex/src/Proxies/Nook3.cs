/*
 * Stores the given text in SheetSpoolCommand's static HelpLinkUrl, which every reader then sees.
 */
namespace alleBex
{
    internal static class Nook3
    {
        internal static void Invoke(string value) => SheetSpoolCommand.HelpLinkUrl = value;
    }
}
