/*
 * Returns the localized button text for selecting connected items.
 */
namespace alleBex
{
    internal static class InstanceHolder393
    {
        internal static string Get() => Properties.Resources.SelectConnectedButtonText;
    }
}
