/*
 * Returns -1, 0 or 1 by the value's sign; NaN throws ArithmeticException.
 */
using System;

namespace alleBex
{
    internal static class InstanceHolder1149
    {
        internal static int Call(double value) => Math.Sign(value);
    }
}
