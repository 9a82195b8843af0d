/*
 * Returns the localized display name for related elements.
 */
namespace alleBex
{
    internal static class InstanceHolder415
    {
        internal static string Invoke() => Properties.Resources.RelatedElementsDisplayName;
    }
}
