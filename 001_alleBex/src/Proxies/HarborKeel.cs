/*
 * Three identical methods return the smaller of two doubles through Math.Min; if either value is
 * NaN, the result is NaN.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class HarborKeel
    {
        internal static double Apply(double first, double second) => Math.Min(first, second);

        internal static double Invoke(double first, double second) => Math.Min(first, second);

        internal static double Call(double first, double second) => Math.Min(first, second);
    }
}
