/*
 * Returns the SleeveAlignmentFailedMessage text from the project's string resources.
 */
namespace alleBex
{
    internal static class Holder57
    {
        internal static string Invoke() => Properties.Resources.SleeveAlignmentFailedMessage;
    }
}
