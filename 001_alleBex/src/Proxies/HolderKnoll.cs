/*
 * Returns the Properties.Resources.DuctLiningTagsButtonText string without any change.
 */
namespace alleBex
{
    internal static class HolderKnoll
    {
        internal static string Invoke() => Properties.Resources.DuctLiningTagsButtonText;
    }
}
