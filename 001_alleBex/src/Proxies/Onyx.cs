/*
 * Stops a stopwatch and sets its elapsed time back to zero.
 */
using System.Diagnostics;

namespace alleBex
{
    internal static class Onyx
    {
        internal static void Invoke(Stopwatch stopwatch) => stopwatch.Reset();
    }
}
