/*
 * Returns the placement view name stored in the sleeve configuration data.
 */
using alleBex.Core.Revit.Sleeves;

namespace alleBex
{
    internal static class InstanceHolder11411
    {
        internal static string Invoke(SleevesConfigurationData configuration) => configuration.PlacementViewName;
    }
}
