/*
 * Returns the SelectSleevesPrompt text from the project resources.
 */
namespace alleBex
{
    internal static class Canvas2
    {
        internal static string Get() => Properties.Resources.SelectSleevesPrompt;
    }
}
