/*
 * Returns the ColumnName of the given data profile field definition.
 */
using alleBex.Core.Revit.Integration;

namespace alleBex
{
    internal static class SentinelHolder056
    {
        internal static string Invoke(DataProfileFieldDefinition field) => field.ColumnName;
    }
}
