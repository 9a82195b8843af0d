/*
 * Returns the BoxOutPlacementDefinitions array held by a SleevesConfigurationData instance, as an
 * array.
 */
using alleBex.Core.Revit.Sleeves;

namespace alleBex
{
    internal static class InstanceHolder0593
    {
        internal static BoxOutPlacementDefinition[] Invoke(SleevesConfigurationData configuration) => configuration.BoxOutPlacementDefinitions;
    }
}
