/*
 * Reads the CollisionAdjustTolerance double from a HangerConfigurationData instance.
 */
using alleBex.Mechanical.Revit.HangerPlacement;

namespace alleBex
{
    internal static class InstanceHolder0597
    {
        internal static double Invoke(HangerConfigurationData configuration) => configuration.CollisionAdjustTolerance;
    }
}
