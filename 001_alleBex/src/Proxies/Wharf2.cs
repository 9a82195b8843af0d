/*
 * Sets the Rules of a renumber command button to the given rules array.
 */
using alleBex.Core.Revit.Renumber;

namespace alleBex
{
    internal static class Wharf2
    {
        internal static void Invoke(RenumberCommandButton button, RenumberConfigurationRulesData[] rules) => button.Rules = rules;
    }
}
