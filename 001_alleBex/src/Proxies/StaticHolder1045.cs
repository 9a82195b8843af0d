/*
 * Returns the Spacing value of a hanger families configuration profile.
 */
using alleBex.Core.Revit.HangerPlacement;

namespace alleBex
{
    internal static class StaticHolder1045
    {
        internal static double Invoke(HangerFamiliesConfigurationProfileBase profile) => profile.Spacing;
    }
}
