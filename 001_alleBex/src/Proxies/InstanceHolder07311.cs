/*
 * Reports whether a hanger families configuration profile has HighlightCollisions turned on.
 */
using alleBex.Core.Revit.HangerPlacement;

namespace alleBex
{
    internal static class InstanceHolder07311
    {
        internal static bool Invoke(HangerFamiliesConfigurationProfileBase profile) => profile.HighlightCollisions;
    }
}
