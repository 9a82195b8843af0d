/*
 * Returns the approximate length of a Revit geometry edge, as Revit computes it.
 */
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class InstanceHolder76
    {
        internal static double Call(Edge edge) => edge.ApproximateLength;
    }
}
