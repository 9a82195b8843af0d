/*
 * Replaces the curve of a curve-based element's location, which moves or reshapes the element;
 * Call and Invoke match and need an open transaction.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class Reef
    {
        internal static void Call(LocationCurve location, Curve curve) => location.Curve = curve;

        internal static void Invoke(LocationCurve location, Curve curve) => location.Curve = curve;
    }
}
