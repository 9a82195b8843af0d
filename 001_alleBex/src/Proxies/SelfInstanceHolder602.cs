/*
 * Call and Invoke both return the smaller of two integers. For example, 7 and 3 give 3.
 */
using System;

namespace alleBex
{
    internal static class SelfInstanceHolder602
    {
        internal static int Call(int first, int second) => Math.Min(first, second);

        internal static int Invoke(int first, int second) => Math.Min(first, second);
    }
}
