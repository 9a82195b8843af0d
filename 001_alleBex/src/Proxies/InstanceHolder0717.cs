/*
 * Returns the static HelpLinkUrl string of PlanarFaceSelectCommand.
 */
namespace alleBex
{
    internal static class InstanceHolder0717
    {
        internal static string Invoke() => PlanarFaceSelectCommand.HelpLinkUrl;
    }
}
