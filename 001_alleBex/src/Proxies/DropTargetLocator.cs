/*
 * Returns the manual sleeves display name from the resources.
 */
namespace alleBex
{
    internal static class DropTargetLocator
    {
        internal static string Get() => Properties.Resources.ManualSleevesDisplayName;
    }
}
