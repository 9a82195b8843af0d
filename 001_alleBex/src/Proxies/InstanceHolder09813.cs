/*
 * Appends a line segment to the end of a segment list.
 */
using System.Collections.Generic;

namespace alleBex
{
    internal static class InstanceHolder09813
    {
        internal static void Invoke(List<LineSegment> list, LineSegment item) => list.Add(item);
    }
}
