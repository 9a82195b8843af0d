/*
 * Returns the resource text ManualSleevesModePrompt on each call.
 */
namespace alleBex
{
    internal static class PromptHolder
    {
        internal static string Get() => Properties.Resources.ManualSleevesModePrompt;
    }
}
