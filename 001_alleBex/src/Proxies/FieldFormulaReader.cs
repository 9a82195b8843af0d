/*
 * Returns the PowerShell script text of a data profile field.
 */
using alleBex.Core.Revit.Integration;

namespace alleBex
{
    internal static class FieldFormulaReader
    {
        internal static string Invoke(DataProfileFieldDefinition field) => field.PowerShellScript;
    }
}
