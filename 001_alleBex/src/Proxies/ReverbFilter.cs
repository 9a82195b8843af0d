/*
 * Starts the Stopwatch; if it ran before, elapsed time keeps adding to the earlier total.
 */
using System.Diagnostics;

namespace alleBex
{
    internal static class ReverbFilter
    {
        internal static void Invoke(Stopwatch stopwatch) => stopwatch.Start();
    }
}
