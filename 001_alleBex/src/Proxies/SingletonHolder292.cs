/*
 * Stops the given stopwatch, which keeps its elapsed time until it is reset or restarted.
 */
using System.Diagnostics;

namespace alleBex
{
    internal static class SingletonHolder292
    {
        internal static void Invoke(Stopwatch stopwatch) => stopwatch.Stop();
    }
}
