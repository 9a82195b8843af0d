/*
 * All three methods return the absolute value. For example, -2.5 becomes 2.5, and NaN stays NaN.
 */
using System;

namespace alleBex
{
    internal static class Holder66
    {
        internal static double Get(double value) => Math.Abs(value);

        internal static double Call(double value) => Math.Abs(value);

        internal static double Invoke(double value) => Math.Abs(value);
    }
}
