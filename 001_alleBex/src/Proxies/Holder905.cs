/*
 * Returns whether the curve is bound, meaning it has two end points.
 */
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class Holder905
    {
        internal static bool Invoke(Curve curve) => curve.IsBound;
    }
}
