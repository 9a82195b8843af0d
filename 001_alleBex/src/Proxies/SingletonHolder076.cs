/*
 * Reads whether a renumber rule processes nested elements.
 */
using alleBex.Core.Revit.Renumber;

namespace alleBex
{
    internal static class SingletonHolder076
    {
        internal static bool Call(RenumberConfigurationRulesData rule) => rule.ProcessNestedElements;
    }
}
