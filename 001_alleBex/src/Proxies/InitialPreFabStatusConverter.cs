/*
 * Reads the Status_InitialPrefabPackageStatus string from a mechanical spooling configuration.
 */
using alleBex.Mechanical.Revit.Spooling;

namespace alleBex
{
    internal static class InitialPreFabStatusConverter
    {
        internal static string Invoke(SpoolingConfigurationData configuration) => configuration.Status_InitialPrefabPackageStatus;
    }
}
