/*
 * Reads the distance stored in a closest-points pair between two curves.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class DistanceReader
    {
        internal static double Evaluate(ClosestPointsPairBetweenTwoCurves points) => points.Distance;
    }
}
