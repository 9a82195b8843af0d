/*
 * Returns the curve that a geometry edge represents.
 */
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class Granite
    {
        internal static Curve Invoke(Edge edge) => edge.AsCurve();
    }
}
