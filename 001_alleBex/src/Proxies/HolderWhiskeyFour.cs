/*
 * Computes the dot product of two Revit XYZ vectors; Invoke, Call and Apply are identical.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class HolderWhiskeyFour
    {
        /// <summary>
        /// For (1,2,3) and (4,5,6) the result is 4+10+18 = 32; a result of zero means the vectors
        /// are perpendicular.
        /// </summary>
        internal static double Invoke(XYZ first, XYZ second) => first.DotProduct(second);

        internal static double Call(XYZ first, XYZ second) => first.DotProduct(second);

        internal static double Apply(XYZ first, XYZ second) => first.DotProduct(second);
    }
}
