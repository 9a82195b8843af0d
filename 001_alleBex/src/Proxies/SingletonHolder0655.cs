/*
 * Reads the total time a stopwatch has measured so far.
 */
using System;
using System.Diagnostics;

namespace alleBex
{
    internal static class SingletonHolder0655
    {
        internal static TimeSpan Invoke(Stopwatch stopwatch) => stopwatch.Elapsed;
    }
}
