/*
 * Reads the PartsWithoutRulesContinueText string from RenumberResources. Get, GetText and Invoke
 * all return this same resource text.
 */
using alleBex.Core.Revit.Renumber;

namespace alleBex
{
    internal static class SingletonHolder0742
    {
        internal static string Get() => RenumberResources.PartsWithoutRulesContinueText;

        internal static string GetText() => RenumberResources.PartsWithoutRulesContinueText;

        internal static string Invoke() => RenumberResources.PartsWithoutRulesContinueText;
    }
}
