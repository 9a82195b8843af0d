/*
 * Returns the Prefix string of a renumber configuration rule.
 */
using alleBex.Core.Revit.Renumber;

namespace alleBex
{
    internal static class KeyboardFocusRing
    {
        internal static string Call(RenumberConfigurationRulesData rule) => rule.Prefix;
    }
}
