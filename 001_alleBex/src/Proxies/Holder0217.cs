/*
 * Returns the array of renumber rules held by a renumber command button.
 */
using alleBex.Core.Revit.Renumber;

namespace alleBex
{
    internal static class Holder0217
    {
        internal static RenumberConfigurationRulesData[] Invoke(RenumberCommandButton button) => button.Rules;
    }
}
