/*
 * Reports whether a data profile field is set to use its display value.
 */
using alleBex.Core.Revit.Integration;

namespace alleBex
{
    internal static class InstanceHolder08911
    {
        internal static bool Invoke(DataProfileFieldDefinition field) => field.UseDisplayValue;
    }
}
