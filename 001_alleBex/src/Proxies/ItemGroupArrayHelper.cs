/*
 * Returns the number of element wrappers in an array as a long.
 */
namespace alleBex
{
    internal static class ItemGroupArrayHelper
    {
        internal static long GetLength(ElementWrapper[] wrappers) => wrappers.LongLength;
    }
}
