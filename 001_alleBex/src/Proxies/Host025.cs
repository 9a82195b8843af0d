/*
 * Returns the HashRulesMissingDataProfileFormat text from the project resources.
 */
namespace alleBex
{
    internal static class Host025
    {
        internal static string Call() => Properties.Resources.HashRulesMissingDataProfileFormat;
    }
}
