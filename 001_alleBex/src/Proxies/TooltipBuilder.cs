/*
 * Call and Invoke both return the geometry Reference of the curve, the same result for the same
 * curve.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class TooltipBuilder
    {
        internal static Reference Call(Curve curve) => curve.Reference;

        internal static Reference Invoke(Curve curve) => curve.Reference;
    }
}
