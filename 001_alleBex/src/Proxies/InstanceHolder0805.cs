/*
 * Tests whether two XYZ points are equal within Revit's default tolerance, rather than exactly
 * equal.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class InstanceHolder0805
    {
        internal static bool Call(XYZ first, XYZ second) => first.IsAlmostEqualTo(second);
    }
}
