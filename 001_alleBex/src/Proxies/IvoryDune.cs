/*
 * Returns the total element count of any array, across all its dimensions.
 */
using System;

namespace alleBex
{
    internal static class IvoryDune
    {
        internal static int Get(Array values) => values.Length;
    }
}
