/*
 * Returns the HangerContent selection stored in a hanger families configuration profile.
 */
using alleBex.Core.Revit.HangerPlacement;

namespace alleBex
{
    internal static class RibbonPanel2
    {
        internal static HangerContentSelection Invoke(HangerFamiliesConfigurationProfileBase profile) => profile.HangerContent;
    }
}
