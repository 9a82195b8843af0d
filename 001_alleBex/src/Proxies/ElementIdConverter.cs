/*
 * Copies a list of line segments into a new array, keeping their order.
 */
using System.Collections.Generic;

namespace alleBex
{
    internal static class ElementIdConverter
    {
        internal static LineSegment[] Invoke(List<LineSegment> list) => list.ToArray();
    }
}
