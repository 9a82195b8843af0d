/*
 * Returns the localized resource string that names the merge-parts updater.
 */
namespace alleBex
{
    internal static class InstanceHolder11712
    {
        internal static string Get() => Properties.Resources.MergePartsUpdaterName;
    }
}
