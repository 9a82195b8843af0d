/*
 * Returns the PlacementStatus text held by a sleeves configuration data object.
 */
using alleBex.Core.Revit.Sleeves;

namespace alleBex
{
    internal static class StaticHolder1165
    {
        internal static string Call(SleevesConfigurationData configuration) => configuration.PlacementStatus;
    }
}
