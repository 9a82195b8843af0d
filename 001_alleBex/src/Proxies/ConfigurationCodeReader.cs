/*
 * Reads the profile name stored in a hanger placement configuration.
 */
using alleBex.Core.Revit.HangerPlacement;

namespace alleBex
{
    internal static class ConfigurationCodeReader
    {
        internal static string Invoke(HangerPlacementConfigurationData configuration) => configuration.ProfileName;
    }
}
