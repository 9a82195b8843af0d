/*
 * Returns the FamilyType string of a SeismicSupportConfigurationData instance.
 */
using alleBex.Core.Revit.HangerPlacement;

namespace alleBex
{
    internal static class SelfHolder0973
    {
        internal static string Call(SeismicSupportConfigurationData configuration) => configuration.FamilyType;
    }
}
