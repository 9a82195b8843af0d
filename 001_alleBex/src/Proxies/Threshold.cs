/*
 * Returns the curve parameter at one end: index 0 gives the start, 1 the end.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class Threshold
    {
        internal static double Call(Curve curve, int index) => curve.GetEndParameter(index);
    }
}
