/*
 * Returns the SelectSleeveRunsPrompt resource string from Properties.Resources.
 */
namespace alleBex
{
    internal static class Holder1003
    {
        internal static string Get() => Properties.Resources.SelectSleeveRunsPrompt;
    }
}
