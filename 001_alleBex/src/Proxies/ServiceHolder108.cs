/*
 * Reads the InitialPrefabPackageStatus string from the given base spooling configuration data.
 */
using alleBex.Core.Revit.Spooling;

namespace alleBex
{
    internal static class ServiceHolder108
    {
        internal static string Call(SpoolingConfigurationDataBase configuration) => configuration.InitialPrefabPackageStatus;
    }
}
