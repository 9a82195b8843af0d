/*
 * Reads the distance between the two closest points found on two curves.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class PairDistanceReader
    {
        internal static double Evaluate(ClosestPointsPairBetweenTwoCurves points) => points.Distance;
    }
}
