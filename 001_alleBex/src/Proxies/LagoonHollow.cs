/*
 * Returns the second stopwatch, Item2, from a pair of stopwatches.
 */
using System;
using System.Diagnostics;

namespace alleBex
{
    internal static class LagoonHollow
    {
        internal static Stopwatch Invoke(Tuple<Stopwatch, Stopwatch> timers) => timers.Item2;
    }
}
