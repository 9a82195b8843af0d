/*
 * Reads the geometry curve behind a curve element. Nothing in this class sets the static Segment
 * field, so it stays null.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class CurveHolder
    {
        internal static readonly Curve Segment;

        internal static Curve Call(CurveElement curveElement) => curveElement.GeometryCurve;
    }
}
