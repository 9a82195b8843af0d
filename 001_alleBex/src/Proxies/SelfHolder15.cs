/*
 * Returns the first Stopwatch, Item1, from a pair of stopwatches.
 */
using System;
using System.Diagnostics;

namespace alleBex
{
    internal static class SelfHolder15
    {
        internal static Stopwatch Invoke(Tuple<Stopwatch, Stopwatch> timers) => timers.Item1;
    }
}
