/*
 * Returns Angle1 from a SeismicSupportConfigurationData instance as a double.
 */
using alleBex.Core.Revit.HangerPlacement;

namespace alleBex
{
    internal static class InstanceHolder0774
    {
        internal static double Call(SeismicSupportConfigurationData configuration) => configuration.Angle1;
    }
}
