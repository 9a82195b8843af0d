/*
 * Reads the suffix text from one renumber configuration rule.
 */
using alleBex.Core.Revit.Renumber;

namespace alleBex
{
    internal static class InstanceHolder11717
    {
        internal static string Call(RenumberConfigurationRulesData rule) => rule.Suffix;
    }
}
