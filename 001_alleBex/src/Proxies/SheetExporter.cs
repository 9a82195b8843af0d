/*
 * Replaces the Definitions array of a data profiles configuration with the given array.
 */
using alleBex.Core.Revit.Integration;

namespace alleBex
{
    internal static class SheetExporter
    {
        internal static void Invoke(DataProfilesConfigurationData configuration, DataProfileDefinition[] definitions) => configuration.Definitions = definitions;
    }
}
