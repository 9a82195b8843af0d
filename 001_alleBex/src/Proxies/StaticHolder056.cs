/*
 * Returns the SameForIdenticalParts flag of a renumber configuration rule.
 */
using alleBex.Core.Revit.Renumber;

namespace alleBex
{
    internal static class StaticHolder056
    {
        internal static bool Call(RenumberConfigurationRulesData rule) => rule.SameForIdenticalParts;
    }
}
