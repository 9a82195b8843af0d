/*
 * Returns the prompt text for finishing the pick of sleeve hosts.
 */
namespace alleBex
{
    internal static class DuskHarbor
    {
        internal static string Get() => Properties.Resources.PickSleeveHostsFinishPrompt;
    }
}
