/*
 * Passes a data profile definition through ApplyExpansionDefaults and returns whatever that call
 * produces.
 */
using alleBex.Core.Revit.Integration;

namespace alleBex
{
    internal static class SingletonHolder10912
    {
        internal static DataProfileDefinition Invoke(DataProfileDefinition definition) => definition.ApplyExpansionDefaults();
    }
}
