/*
 * Returns the straight-line distance between two UV points. Invoke and Call have identical bodies,
 * so either can be used.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class SingletonHolder0515
    {
        internal static double Invoke(UV first, UV second) => first.DistanceTo(second);

        internal static double Call(UV first, UV second) => first.DistanceTo(second);
    }
}
