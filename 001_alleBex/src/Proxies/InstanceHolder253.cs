/*
 * Returns the total length of a time span in seconds, including fractions of a second.
 */
using System;

namespace alleBex
{
    internal static class InstanceHolder253
    {
        internal static double Instance2(ref TimeSpan elapsed) => elapsed.TotalSeconds;
    }
}
