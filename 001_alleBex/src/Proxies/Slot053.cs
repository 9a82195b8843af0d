/*
 * Removes the first matching segment from the list and returns false when the segment is not in
 * it.
 */
using System.Collections.Generic;

namespace alleBex
{
    internal static class Slot053
    {
        internal static bool Invoke(List<LineSegment> list, LineSegment item) => list.Remove(item);
    }
}
