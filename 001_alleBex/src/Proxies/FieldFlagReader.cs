/*
 * Reports whether a data profile field uses multiple parameter sources.
 */
using alleBex.Core.Revit.Integration;

namespace alleBex
{
    internal static class FieldFlagReader
    {
        internal static bool Invoke(DataProfileFieldDefinition field) => field.IsUsingMultipleParameterSources;
    }
}
