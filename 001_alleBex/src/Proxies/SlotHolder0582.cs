/*
 * Returns the ParameterName of a data profile field definition.
 */
using alleBex.Core.Revit.Integration;

namespace alleBex
{
    internal static class SlotHolder0582
    {
        internal static string Invoke(DataProfileFieldDefinition field) => field.ParameterName;
    }
}
