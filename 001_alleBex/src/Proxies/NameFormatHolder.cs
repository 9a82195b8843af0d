/*
 * Returns the RelatedElementsNameFormat string from the project resources.
 */
namespace alleBex
{
    internal static class NameFormatHolder
    {
        internal static string Invoke() => Properties.Resources.RelatedElementsNameFormat;
    }
}
