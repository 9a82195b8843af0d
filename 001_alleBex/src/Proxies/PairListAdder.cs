/*
 * Appends one string pair to the end of the given list.
 */
using System.Collections.Generic;

namespace alleBex
{
    internal static class PairListAdder
    {
        internal static void Invoke(List<(string, string)> list, (string, string) item) => list.Add(item);
    }
}
