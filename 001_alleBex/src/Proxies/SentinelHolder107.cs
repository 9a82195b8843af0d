/*
 * Creates and returns a new, empty list of LineSegment on every call.
 */
using System.Collections.Generic;

namespace alleBex
{
    internal static class SentinelHolder107
    {
        internal static List<LineSegment> Get() => new List<LineSegment>();
    }
}
