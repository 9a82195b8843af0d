/*
 * Returns the HangerPlacementPickRunsPrompt string from the project's resources, without
 * formatting.
 */
namespace alleBex
{
    internal static class StaticHolder1154
    {
        internal static string Get() => Properties.Resources.HangerPlacementPickRunsPrompt;
    }
}
