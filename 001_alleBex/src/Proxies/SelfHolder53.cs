/*
 * Returns the Family string stored on a seismic support configuration data object.
 */
using alleBex.Core.Revit.HangerPlacement;

namespace alleBex
{
    internal static class SelfHolder53
    {
        internal static string Call(SeismicSupportConfigurationData configuration) => configuration.Family;
    }
}
