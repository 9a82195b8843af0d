/*
 * Reads the EndDistance value of a HangerFamiliesConfigurationProfileBase.
 */
using alleBex.Core.Revit.HangerPlacement;

namespace alleBex
{
    internal static class HolderOscarTwo
    {
        internal static double Invoke(HangerFamiliesConfigurationProfileBase profile) => profile.EndDistance;
    }
}
