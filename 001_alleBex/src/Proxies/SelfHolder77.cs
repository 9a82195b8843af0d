/*
 * Returns the U coordinate of a Revit UV parameter-space point.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class SelfHolder77
    {
        internal static double Call(UV uv) => uv.U;
    }
}
