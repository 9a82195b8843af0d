/*
 * Returns the ParameterScopePrompt text from RenumberResources.
 */
using alleBex.Core.Revit.Renumber;

namespace alleBex
{
    internal static class ClockSource
    {
        internal static string Invoke() => RenumberResources.ParameterScopePrompt;
    }
}
