/*
 * Reads the Angle2Enabled flag from seismic support configuration data.
 */
using alleBex.Core.Revit.HangerPlacement;

namespace alleBex
{
    internal static class OffsetFlagAccessor
    {
        internal static bool Call(SeismicSupportConfigurationData configuration) => configuration.Angle2Enabled;
    }
}
