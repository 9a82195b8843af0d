/*
 * Returns the PlacementData configuration held by the given hanger placement.
 */
using alleBex.Core.Revit.HangerPlacement;

namespace alleBex
{
    internal static class Vale
    {
        internal static HangerFamiliesConfigurationDataBase Get(HangerPlacementBase placement) => placement.PlacementData;
    }
}
