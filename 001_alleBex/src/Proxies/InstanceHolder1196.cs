/*
 * Returns the larger of two doubles through three identical entry points. Math.Max returns NaN
 * when either argument is NaN, so a NaN input passes through to the result.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class InstanceHolder1196
    {
        internal static double Apply(double first, double second) => Math.Max(first, second);

        internal static double Invoke(double first, double second) => Math.Max(first, second);

        internal static double Get(double first, double second) => Math.Max(first, second);
    }
}
