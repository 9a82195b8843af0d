/*
 * Returns the Properties.Resources.CeilingTagsButtonText string without any change.
 */
namespace alleBex
{
    internal static class HollowIsle
    {
        internal static string Invoke() => Properties.Resources.CeilingTagsButtonText;
    }
}
