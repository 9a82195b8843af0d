/*
 * Creates a LineSegment array of the given length with every slot at its default.
 */
namespace alleBex
{
    internal static class SecondaryArrayFactory
    {
        internal static LineSegment[] CreateArray(int length) => new LineSegment[length];
    }
}
