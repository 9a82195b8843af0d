/*
 * Reports whether a renumber rule has its TagItems flag set.
 */
using alleBex.Core.Revit.Renumber;

namespace alleBex
{
    internal static class FerruleSlot
    {
        internal static bool Call(RenumberConfigurationRulesData rule) => rule.TagItems;
    }
}
