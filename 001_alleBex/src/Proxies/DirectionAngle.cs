/*
 * Returns the angle in radians between two vectors; (1,0,0) against (0,1,0) gives π/2.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class DirectionAngle
    {
        internal static double Invoke(XYZ first, XYZ second) => first.AngleTo(second);
    }
}
