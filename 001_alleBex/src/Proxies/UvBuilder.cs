/*
 * Builds Revit UV points: Invoke and Call both return a new UV made from u and v.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class UvBuilder
    {
        internal static UV Invoke(double u, double v) => new UV(u, v);

        internal static UV Call(double u, double v) => new UV(u, v);
    }
}
