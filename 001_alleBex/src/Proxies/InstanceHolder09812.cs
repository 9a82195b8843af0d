/*
 * Appends an integer to the end of a list.
 */
using System.Collections.Generic;

namespace alleBex
{
    internal static class InstanceHolder09812
    {
        internal static void Call(List<int> list, int item) => list.Add(item);
    }
}
