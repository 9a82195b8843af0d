/*
 * Returns the square root of value; for example, 9 gives 3, and negative input gives NaN.
 */
using System;

namespace alleBex
{
    internal static class StaticHolder1232
    {
        internal static double Get(double value) => Math.Sqrt(value);
    }
}
