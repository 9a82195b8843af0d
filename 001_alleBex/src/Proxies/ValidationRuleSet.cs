/*
 * Returns the SelectConnectedDisplayName string from the project resources.
 */
namespace alleBex
{
    internal static class ValidationRuleSet
    {
        internal static string Get() => Properties.Resources.SelectConnectedDisplayName;
    }
}
