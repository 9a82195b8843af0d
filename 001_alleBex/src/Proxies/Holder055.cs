/*
 * Blocks the calling thread for millisecondsTimeout. Invoke and Sleep are identical, and a value
 * of 0 only yields the rest of the time slice.
 */
using System.Threading;

namespace alleBex
{
    internal static class Holder055
    {
        internal static void Invoke(int millisecondsTimeout) => Thread.Sleep(millisecondsTimeout);

        internal static void Sleep(int millisecondsTimeout) => Thread.Sleep(millisecondsTimeout);
    }
}
