/*
 * Returns the array of data profile definitions held by a configuration.
 */
using alleBex.Core.Revit.Integration;

namespace alleBex
{
    internal static class DefinitionsReader
    {
        internal static DataProfileDefinition[] Invoke(DataProfilesConfigurationData configuration) => configuration.Definitions;
    }
}
