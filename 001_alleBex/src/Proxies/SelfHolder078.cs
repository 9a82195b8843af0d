/*
 * Returns the PlacementProfile of a HangerPlacementBase as a
 * HangerFamiliesConfigurationProfileBase.
 */
using alleBex.Core.Revit.HangerPlacement;

namespace alleBex
{
    internal static class SelfHolder078
    {
        internal static HangerFamiliesConfigurationProfileBase Get(HangerPlacementBase placement) => placement.PlacementProfile;
    }
}
