/*
 * Exposes the NoTitleBlockTag resource string as a read-only property.
 */
namespace alleBex
{
    internal static class NoTitleBlockTag
    {
        internal static string Value => Properties.Resources.NoTitleBlockTag;
    }
}
