/*
 * Reads the parameter on the first curve where the closest point of a two-curve pair lies.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class ClosestPointParameter
    {
        internal static double Invoke(ClosestPointsPairBetweenTwoCurves points) => points.ParameterOnFirstCurve;
    }
}
