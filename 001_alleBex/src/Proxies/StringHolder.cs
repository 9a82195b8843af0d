/*
 * Text is a property that returns string.Empty each time it is read.
 */
namespace alleBex
{
    internal static class StringHolder
    {
        internal static string Text => string.Empty;
    }
}
