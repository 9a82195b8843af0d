/*
 * Reads the UseEnhancedCollisionDetection flag of a hanger placement configuration.
 */
using alleBex.Core.Revit.HangerPlacement;

namespace alleBex
{
    internal static class InstanceHolder0179
    {
        internal static bool Invoke(HangerPlacementConfigurationData configuration) => configuration.UseEnhancedCollisionDetection;
    }
}
