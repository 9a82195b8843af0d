/*
 * Gives the sign of a vector's Z: -1, 0 or 1; NaN throws.
 */
using System;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class JadeCairn
    {
        internal static int Call(XYZ normal) => Math.Sign(normal.Z);
    }
}
