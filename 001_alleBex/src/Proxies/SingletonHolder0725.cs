/*
 * Reads the ElementSelectionPickPrompt string from the project's resources on each call.
 */
namespace alleBex
{
    internal static class SingletonHolder0725
    {
        internal static string Get() => Properties.Resources.ElementSelectionPickPrompt;
    }
}
