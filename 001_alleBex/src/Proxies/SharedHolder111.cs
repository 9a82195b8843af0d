/*
 * Returns the HelpLinkUrl value defined on SheetSpoolCommand.
 */
namespace alleBex
{
    internal static class SharedHolder111
    {
        internal static string Get() => SheetSpoolCommand.HelpLinkUrl;
    }
}
