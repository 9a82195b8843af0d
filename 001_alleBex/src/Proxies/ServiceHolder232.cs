/*
 * Returns the HelpLinkUrl string stored on PointManagerCommand.
 */
namespace alleBex
{
    internal static class ServiceHolder232
    {
        internal static string Invoke() => PointManagerCommand.HelpLinkUrl;
    }
}
