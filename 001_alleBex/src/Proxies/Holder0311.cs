/*
 * Reports whether a renumber rule's IgnoreNumbered flag is set to true.
 */
using alleBex.Core.Revit.Renumber;

namespace alleBex
{
    internal static class Holder0311
    {
        internal static bool Call(RenumberConfigurationRulesData rule) => rule.IgnoreNumbered;
    }
}
