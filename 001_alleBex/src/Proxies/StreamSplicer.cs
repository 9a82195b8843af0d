/*
 * Returns the static SheetAssignmentCommand.HelpLinkUrl string, read again on each call.
 */
namespace alleBex
{
    internal static class StreamSplicer
    {
        internal static string Invoke() => SheetAssignmentCommand.HelpLinkUrl;
    }
}
