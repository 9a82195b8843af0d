/*
 * Returns the rod length option stored in a seismic support configuration.
 */
using alleBex.Core.Revit.HangerPlacement;

namespace alleBex
{
    internal static class RodLengthOptionAccessor
    {
        internal static RodLengthOption Call(SeismicSupportConfigurationData configuration) => configuration.RodLengthOption;
    }
}
