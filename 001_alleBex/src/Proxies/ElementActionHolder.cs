using System;

namespace alleBex
{
    internal static class ElementActionHolder
    {
        // Stands where the code means no per-segment callback; it is never assigned.
        internal static readonly Action<LineSegment> Handler;
    }
}
