/*
 * Makes a new curve that runs the other way; the input curve is left unchanged.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class CurveReverser
    {
        internal static Curve Call(Curve curve) => curve.CreateReversed();
    }
}
