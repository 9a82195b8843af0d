/*
 * Rounds down toward negative infinity, e.g. 2.7 gives 2 and -2.3 gives -3.
 */
using System;

namespace alleBex
{
    internal static class Quiver2
    {
        internal static double Invoke(double value) => Math.Floor(value);
    }
}
