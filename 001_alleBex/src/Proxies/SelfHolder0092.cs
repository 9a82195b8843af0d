/*
 * Returns the Profiles array of a hanger families configuration, typed as the base profile class.
 */
using alleBex.Core.Revit.HangerPlacement;
using alleBex.Mechanical.Revit.HangerPlacement;

namespace alleBex
{
    internal static class SelfHolder0092
    {
        internal static HangerFamiliesConfigurationProfileBase[] GetMechanicalProfiles(HangerFamiliesConfigurationData data) => data.Profiles;
    }
}
