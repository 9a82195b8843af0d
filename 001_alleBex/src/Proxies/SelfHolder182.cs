/*
 * Returns the PathCopiedToClipboard string from the project's Properties.Resources.
 */
namespace alleBex
{
    internal static class SelfHolder182
    {
        internal static string Get() => Properties.Resources.PathCopiedToClipboard;
    }
}
