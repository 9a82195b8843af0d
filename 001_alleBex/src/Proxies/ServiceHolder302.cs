/*
 * Returns the V coordinate, the second component, of the given UV point.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class ServiceHolder302
    {
        internal static double Call(UV uv) => uv.V;
    }
}
