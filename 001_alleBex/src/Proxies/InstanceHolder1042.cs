/*
 * Reads the merge-parts updater information text from the project resources.
 */
namespace alleBex
{
    internal static class InstanceHolder1042
    {
        internal static string Get() => Properties.Resources.MergePartsUpdaterInformation;
    }
}
