/*
 * Returns the help link string held by the point coordinate system command.
 */
namespace alleBex
{
    internal static class SingletonHolder1043
    {
        internal static string Invoke() => PointCoordinateSystemCommand.HelpLinkUrl;
    }
}
