/*
 * Returns the hanger configuration data held in the placement's PlacementConfiguration.
 */
using alleBex.Core.Revit.HangerPlacement;

namespace alleBex
{
    internal static class SlotHolder010
    {
        internal static HangerPlacementConfigurationData Get(HangerPlacementBase placement) => placement.PlacementConfiguration;
    }
}
