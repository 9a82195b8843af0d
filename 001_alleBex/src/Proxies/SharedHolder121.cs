/*
 * Returns the LineSegment array stored as the pair's Value.
 */
using System.Collections.Generic;

namespace alleBex
{
    internal static class SharedHolder121
    {
        internal static LineSegment[] Call(ref KeyValuePair<string, LineSegment[]> pair) => pair.Value;
    }
}
