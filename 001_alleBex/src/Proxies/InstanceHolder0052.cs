/*
 * Reads the Name of a hanger families configuration profile.
 */
using alleBex.Core.Revit.HangerPlacement;

namespace alleBex
{
    internal static class InstanceHolder0052
    {
        internal static string Invoke(HangerFamiliesConfigurationProfileBase profile) => profile.Name;
    }
}
