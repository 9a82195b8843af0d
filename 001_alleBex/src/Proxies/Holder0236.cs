/*
 * Converts a double to a float, losing precision beyond about seven significant digits.
 */
using System;

namespace alleBex
{
    internal static class Holder0236
    {
        internal static float Invoke(double value) => Convert.ToSingle(value);
    }
}
