/*
 * Returns the post-command display name from the add-in's resources.
 */
namespace alleBex
{
    internal static class AmberForgeHolder
    {
        internal static string Invoke() => Properties.Resources.PostCommandDisplayName;
    }
}
