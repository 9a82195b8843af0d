/*
 * Creates a new, empty List<int> on each call, so callers never share one list.
 */
using System.Collections.Generic;

namespace alleBex
{
    internal static class ServiceHolder49
    {
        internal static List<int> Invoke() => new List<int>();
    }
}
