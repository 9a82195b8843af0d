/*
 * Reads the post-command button caption from the project resources.
 */
namespace alleBex
{
    internal static class InstanceHolder1019
    {
        internal static string Invoke() => Properties.Resources.PostCommandButtonText;
    }
}
