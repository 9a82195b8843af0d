/*
 * Returns the ParameterScopeType string from RenumberResources.
 */
using alleBex.Core.Revit.Renumber;

namespace alleBex
{
    internal static class Yonder
    {
        internal static string Invoke() => RenumberResources.ParameterScopeType;
    }
}
