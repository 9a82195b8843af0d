/*
 * Reads the PartsWithoutRulesCancelText string from RenumberResources. Get, GetText and Invoke all
 * return this same resource.
 */
using alleBex.Core.Revit.Renumber;

namespace alleBex
{
    internal static class SingletonHolder0658
    {
        internal static string Get() => RenumberResources.PartsWithoutRulesCancelText;

        internal static string GetText() => RenumberResources.PartsWithoutRulesCancelText;

        internal static string Invoke() => RenumberResources.PartsWithoutRulesCancelText;
    }
}
