/*
 * Makes a new curve by applying the transform to the given curve; the original curve stays as it
 * was.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class CurveTransformer
    {
        internal static Curve Invoke(Curve curve, Transform transform) => curve.CreateTransformed(transform);
    }
}
