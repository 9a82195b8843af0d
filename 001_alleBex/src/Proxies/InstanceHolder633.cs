/*
 * Creates a new stopwatch that is stopped and reads zero.
 */
using System.Diagnostics;

namespace alleBex
{
    internal static class InstanceHolder633
    {
        internal static Stopwatch Get() => new Stopwatch();
    }
}
