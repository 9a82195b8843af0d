/*
 * Returns the Properties.Resources.HangerPlacementNoRunsMessage string without any change.
 */
namespace alleBex
{
    internal static class HolderFoxtrotFour
    {
        internal static string Get() => Properties.Resources.HangerPlacementNoRunsMessage;
    }
}
