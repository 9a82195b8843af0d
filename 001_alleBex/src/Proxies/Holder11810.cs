/*
 * Returns the cosine of an angle given in radians; for example, an angle of 0 gives 1.
 */
using System;

namespace alleBex
{
    internal static class Holder11810
    {
        internal static double Invoke(double angle) => Math.Cos(angle);
    }
}
