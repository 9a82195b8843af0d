/*
 * Both methods round to the nearest whole number, with ties going to the even number: 2.5 gives 2,
 * and 3.5 gives 4.
 */
using System;

namespace alleBex
{
    internal static class Holder795
    {
        internal static double Apply(double value) => Math.Round(value);

        internal static double Get(double value) => Math.Round(value);
    }
}
