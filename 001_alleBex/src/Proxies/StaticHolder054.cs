/*
 * Returns the WriteToParameters string array of a renumber configuration rule.
 */
using alleBex.Core.Revit.Renumber;

namespace alleBex
{
    internal static class StaticHolder054
    {
        internal static string[] Call(RenumberConfigurationRulesData rule) => rule.WriteToParameters;
    }
}
