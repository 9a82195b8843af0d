/*
 * Extension helpers for range checks, clamping, approximate equality, rounding to an increment and
 * hypotenuse length. The int overloads widen to double and reuse the double versions. Approximate
 * equality falls back to a shared, settable static tolerance, read from resource data when the
 * type loads, whenever no tolerance is passed.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Autodesk.Revit.DB;
using Autodesk.Revit.Exceptions;
using Autodesk.Revit.ApplicationServices;

namespace alleBex
{
    internal static class NumericExtensions
    {
        private static double isAlmostEqualToTolerance = ResourceData.ReadDouble(64540);

        public static bool IsBetween(this double value, double min, double max, bool inclusive = true)
        {
            // Inclusive mode counts min and max as inside, so 5.IsBetween(1, 5) is true, but false
            // with inclusive off.
            if (inclusive)
            {
                if (value < min)
                {
                    return false;
                }
                return value <= max;
            }
            if (value > min)
            {
                return value < max;
            }
            return false;
        }

        public static bool IsBetween(this int value, int min, int max, bool inclusive = true)
        {
            return IsBetween((double)value, (double)min, (double)max, inclusive);
        }

        public static double ClampToRange(this double value, double min, double max)
        {
            // min is compared with max plus a value read from resource data; only when min is
            // larger is the range rejected.
            if (min > max + ResourceData.ReadDouble(64492))
            {
                throw new System.ArgumentException("Is not a valid range.");
            }
            // Example: 12 in 0..10 gives Max(0, 12) = 12, then Min(12, 10) = 10.
            return Math.Min(Math.Max(min, value), max);
        }

        public static int ClampToRange(this int value, int min, int max)
        {
            return (int)ClampToRange((double)value, (double)min, (double)max);
        }

        public static double IsAlmostEqualToTolerance
        {
            get
            {
                return isAlmostEqualToTolerance;
            }
            set
            {
                isAlmostEqualToTolerance = value;
            }
        }

        public static bool IsAlmostEqual(this double value, double other, double? tolerance = null)
        {
            double? num = tolerance;
            // Strict less-than, so a difference exactly equal to the tolerance is not equal.
            return Math.Abs(value - other) < (num.HasValue ? num.GetValueOrDefault() : IsAlmostEqualToTolerance);
        }

        public static double RoundToIncrement(this double value, double increment, int decimals = -1, bool roundUp = true)
        {
            // A decimals value of -1 leaves both inputs unrounded.
            increment = ((decimals == -1) ? increment : Math.Round(increment, decimals));
            value = ((decimals == -1) ? value : Math.Round(value, decimals));
            // Example: 7 with increment 5 is 1.4 increments, giving 10 when rounding up and 5
            // otherwise.
            return increment * (roundUp ? Math.Ceiling(value / increment) : Math.Round(value / increment, MidpointRounding.AwayFromZero));
        }

        /// <summary>
        /// True when either value lies in the inclusive range.
        /// </summary>
        public static bool IsWithinRange(double min, double max, double first, double second)
        {
            if (!first.IsBetween(min, max, true))
            {
                return second.IsBetween(min, max, true);
            }
            return true;
        }

        public static double Hypotenuse(this double x, double y)
        {
            return Math.Sqrt(Math.Pow(x, 2.0) + Math.Pow(y, 2.0));
        }
    }
}
