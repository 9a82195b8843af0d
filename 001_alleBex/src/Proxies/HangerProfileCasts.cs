/*
 * Downcasts a base hanger configuration profile to the mechanical
 * HangerFamiliesConfigurationProfile; other subtypes throw InvalidCastException, and null passes
 * through.
 */
using alleBex.Core.Revit.HangerPlacement;
using alleBex.Mechanical.Revit.HangerPlacement;

namespace alleBex
{
    internal static class HangerProfileCasts
    {
        internal static HangerFamiliesConfigurationProfile CastToHangerConfigurationProfile(HangerFamiliesConfigurationProfileBase profile) => (HangerFamiliesConfigurationProfile)profile;
    }
}
