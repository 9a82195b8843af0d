/*
 * Reads the rod length option from a hanger placement configuration object.
 */
using alleBex.Core.Revit.HangerPlacement;

namespace alleBex
{
    internal static class SingletonHolder0584
    {
        internal static RodLengthOption Invoke(HangerPlacementConfigurationData configuration) => configuration.RodLengthOption;
    }
}
