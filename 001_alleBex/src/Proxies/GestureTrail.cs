/*
 * Reads the point on the first curve from a closest-points pair between two curves.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class GestureTrail
    {
        internal static XYZ Evaluate(ClosestPointsPairBetweenTwoCurves points) => points.XYZPointOnFirstCurve;
    }
}
