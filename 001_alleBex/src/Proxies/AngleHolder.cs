/*
 * Returns the angle between two vectors via XYZ.AngleTo, in radians from 0 to pi.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class AngleHolder
    {
        internal static double Call(XYZ first, XYZ second) => first.AngleTo(second);
    }
}
