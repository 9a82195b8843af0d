/*
 * Returns the service type name stored in a hanger families configuration profile.
 */
using alleBex.Mechanical.Revit.HangerPlacement;

namespace alleBex
{
    internal static class InstanceHolder0968
    {
        internal static string Invoke(HangerFamiliesConfigurationProfile profile) => profile.ServiceType;
    }
}
