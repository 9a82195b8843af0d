/*
 * Returns the HangerName string of a HangerFamiliesConfigurationProfile.
 */
using alleBex.Mechanical.Revit.HangerPlacement;

namespace alleBex
{
    internal static class SelfHolder092
    {
        internal static string Invoke(HangerFamiliesConfigurationProfile profile) => profile.HangerName;
    }
}
