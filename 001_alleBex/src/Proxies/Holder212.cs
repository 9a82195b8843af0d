/*
 * Returns the SpoolElementsCheckedOutTitle text from the project's string resources.
 */
namespace alleBex
{
    internal static class Holder212
    {
        internal static string Invoke() => Properties.Resources.SpoolElementsCheckedOutTitle;
    }
}
