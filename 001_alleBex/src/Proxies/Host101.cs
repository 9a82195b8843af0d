/*
 * Reads which MultiRunActionModes value a hanger placement configuration holds in its
 * PlacementMode property.
 */
using alleBex.Core.Revit.HangerPlacement;
using alleBex.Core.Revit.MultiRun;

namespace alleBex
{
    internal static class Host101
    {
        internal static MultiRunActionModes Invoke(HangerPlacementConfigurationData configuration) => configuration.PlacementMode;
    }
}
