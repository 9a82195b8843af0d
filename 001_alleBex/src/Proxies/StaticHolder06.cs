/*
 * Returns the string stored under the SelectConnectedPrompt resource each time it is called.
 */
namespace alleBex
{
    internal static class StaticHolder06
    {
        internal static string Get() => Properties.Resources.SelectConnectedPrompt;
    }
}
