/*
 * Returns the help link address defined on the seismic hanger placement command.
 */
namespace alleBex
{
    internal static class InstanceHolder0957
    {
        internal static string Invoke() => SeismicHangerPlacementCommand.HelpLinkUrl;
    }
}
