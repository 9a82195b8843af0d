/*
 * Returns the StrutWidthRounding value of a hanger families configuration profile.
 */
using alleBex.Core.Revit.HangerPlacement;

namespace alleBex
{
    internal static class WidthRoundingValueConverter
    {
        internal static double Invoke(HangerFamiliesConfigurationProfileBase profile) => profile.StrutWidthRounding;
    }
}
