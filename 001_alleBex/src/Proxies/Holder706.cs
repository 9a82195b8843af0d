/*
 * Returns the RelatedElementsButtonText text from the project's string resources.
 */
namespace alleBex
{
    internal static class Holder706
    {
        internal static string Invoke() => Properties.Resources.RelatedElementsButtonText;
    }
}
