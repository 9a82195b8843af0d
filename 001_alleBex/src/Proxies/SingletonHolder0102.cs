/*
 * Pairs two stopwatches in a new Tuple without starting or stopping either one.
 */
using System;
using System.Diagnostics;

namespace alleBex
{
    internal static class SingletonHolder0102
    {
        internal static Tuple<Stopwatch, Stopwatch> Get(Stopwatch first, Stopwatch second) => Tuple.Create(first, second);
    }
}
