using System;

namespace alleBex
{
    internal static class StringFuncCache
    {
        // Passed to the change trackers that have no validation of their own; it is never assigned.
        internal static readonly Func<string> Cache;
    }
}
