/*
 * Returns the PickStartElementPrompt string from the project's resources on each call.
 */
namespace alleBex
{
    internal static class SelfHolder0122
    {
        internal static string Get() => Properties.Resources.PickStartElementPrompt;
    }
}
