/*
 * Returns the resource string Properties.Resources.DuctTagsButtonText, read again on each call.
 */
namespace alleBex
{
    internal static class Timber2
    {
        internal static string Invoke() => Properties.Resources.DuctTagsButtonText;
    }
}
