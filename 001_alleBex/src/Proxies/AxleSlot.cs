/*
 * Returns count consecutive integers starting at start; Get(3, 4) yields 3, 4, 5, 6.
 */
using System.Collections.Generic;
using System.Linq;

namespace alleBex
{
    internal static class AxleSlot
    {
        internal static IEnumerable<int> Get(int start, int count) => Enumerable.Range(start, count);
    }
}
