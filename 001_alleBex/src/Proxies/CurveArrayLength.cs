/*
 * Gives the number of curves in an array.
 */
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class CurveArrayLength
    {
        internal static int GetLength(Curve[] curves) => curves.Length;
    }
}
