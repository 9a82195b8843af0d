/*
 * Returns the PickSleeveHostsPrompt string from the project's resources on each call.
 */
namespace alleBex
{
    internal static class ScrollPositionMemo
    {
        internal static string Get() => Properties.Resources.PickSleeveHostsPrompt;
    }
}
