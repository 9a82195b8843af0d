/*
 * Returns the segment array's length as a 64-bit long.
 */
namespace alleBex
{
    internal static class OpaqueNodeArrayCounter
    {
        internal static long GetNodeArrayLength(LineSegment[] segments) => segments.LongLength;
    }
}
