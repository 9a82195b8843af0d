/*
 * Returns the MergePartsConfirmFormat string from Properties.Resources as a plain string.
 */
namespace alleBex
{
    internal static class InstanceHolder0794
    {
        internal static string Get() => Properties.Resources.MergePartsConfirmFormat;
    }
}
