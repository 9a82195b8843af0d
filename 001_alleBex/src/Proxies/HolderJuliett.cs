/*
 * Atomically writes value into location only when location equals comparand, and returns what
 * location held before the call.
 */
using System.Threading;

namespace alleBex
{
    internal static class HolderJuliett
    {
        /// <summary>
        /// With location 0, value 1 and comparand 0, location becomes 1 and 0 is returned; had
        /// location been 2, nothing changes and 2 is returned.
        /// </summary>
        internal static int Invoke(ref int location, int value, int comparand) => Interlocked.CompareExchange(ref location, value, comparand);
    }
}
