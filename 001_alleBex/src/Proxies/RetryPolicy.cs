/*
 * Returns the Angle2 value of a seismic support configuration, unchanged, as a double.
 */
using alleBex.Core.Revit.HangerPlacement;

namespace alleBex
{
    internal static class RetryPolicy
    {
        internal static double Call(SeismicSupportConfigurationData configuration) => configuration.Angle2;
    }
}
