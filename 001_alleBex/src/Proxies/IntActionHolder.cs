using System;

namespace alleBex
{
    internal static class IntActionHolder
    {
        // Passed where the code means no progress callback at all; it is never assigned.

        internal static readonly Action<int> Callback;
    }
}
