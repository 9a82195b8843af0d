/*
 * Appends items to a segment list in the order they are enumerated.
 */
using System.Collections.Generic;

namespace alleBex
{
    internal static class EagerFerry
    {
        internal static void Invoke(List<LineSegment> list, IEnumerable<LineSegment> items) => list.AddRange(items);
    }
}
