/*
 * Returns the DistanceBelow value, a double, from a seismic support configuration data object.
 */
using alleBex.Core.Revit.HangerPlacement;

namespace alleBex
{
    internal static class SelfInstanceHolder035
    {
        internal static double Call(SeismicSupportConfigurationData configuration) => configuration.DistanceBelow;
    }
}
