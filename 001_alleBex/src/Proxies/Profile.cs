/*
 * Returns the resource text HangerPlacementViewCaption on each call.
 */
namespace alleBex
{
    internal static class Profile
    {
        internal static string Get() => Properties.Resources.HangerPlacementViewCaption;
    }
}
