/*
 * Returns the SleeveRulesInvalidFormat string from the project resources.
 */
namespace alleBex
{
    internal static class MessageTitles
    {
        internal static string Get() => Properties.Resources.SleeveRulesInvalidFormat;
    }
}
