/*
 * Tells whether a UV point in the face's parameter space lies within the Revit Face.
 */
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class SelfInstanceHolder1142
    {
        internal static bool Invoke(Face face, UV point) => face.IsInside(point);
    }
}
