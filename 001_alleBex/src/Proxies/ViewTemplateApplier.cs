/*
 * Returns whether the given clash test reports a clash, through its HasClash property.
 */
namespace alleBex
{
    internal static class ViewTemplateApplier
    {
        internal static bool Invoke(ClashTest clashes) => clashes.HasClash;
    }
}
