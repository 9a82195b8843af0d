/*
 * Returns the sleeve placement definitions array from a sleeves configuration through three
 * methods with identical bodies. The array is the configuration's own, not a copy, so changing an
 * entry changes the configuration.
 */
using alleBex.Core.Revit.Sleeves;

namespace alleBex
{
    internal static class IvoryCairn
    {
        internal static SleevePlacementDefinition[] Call(SleevesConfigurationData configuration) => configuration.SleevePlacementDefinitions;

        internal static SleevePlacementDefinition[] Create(SleevesConfigurationData configuration) => configuration.SleevePlacementDefinitions;

        internal static SleevePlacementDefinition[] Invoke(SleevesConfigurationData configuration) => configuration.SleevePlacementDefinitions;
    }
}
