/*
 * Returns the resource text HangerPlacementDisplayName on each call.
 */
namespace alleBex
{
    internal static class Reader2
    {
        internal static string Get() => Properties.Resources.HangerPlacementDisplayName;
    }
}
