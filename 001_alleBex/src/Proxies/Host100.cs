/*
 * Reads the UnionDistance value from a hanger families configuration profile.
 */
using alleBex.Core.Revit.HangerPlacement;

namespace alleBex
{
    internal static class Host100
    {
        internal static double Invoke(HangerFamiliesConfigurationProfileBase profile) => profile.UnionDistance;
    }
}
